/*
 * Carries a request to change one user's access rights, listing which rights to switch on and
 * which to switch off.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.ExportDocuments.Domain;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class ApplyAccessRightsDTO
    {
        public short UserId { get; set; }
        public ICollection<AccessRightsType> Activate { get; set; }
        public ICollection<AccessRightsType> Deactivate { get; set; }
    }

    
}
