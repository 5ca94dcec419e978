using System.Collections.Generic;
using QuaviTia.Payroll.ExportDocuments.Domain;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    /// <summary>
    /// DTO used to retrieve the selected user types and associated access rights
    /// </summary>
    public class UserAccessRightsDTO
    {
        /// <summary>
        /// The value of the user id
        /// </summary>
        public short UserId { get; set; }

        /// <summary>
        /// The name of the user.
        /// </summary>
        public string UserName { get; set; }
        
        /// <summary>
        /// Valid access rights for the user
        /// </summary>
        public IList<AccessRightsType> AccessRights { get; set; }
    }
}
