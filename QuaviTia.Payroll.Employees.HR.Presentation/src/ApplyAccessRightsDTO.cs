/*
 * Carries access-right changes for one user, split into rights to switch on and rights to switch
 * off.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class ApplyAccessRightsDTO
    {
        public short UserId { get; set; }
        public ICollection<AccessRightsType> Activate { get; set; }
        public ICollection<AccessRightsType> Deactivate { get; set; }
    }
}
