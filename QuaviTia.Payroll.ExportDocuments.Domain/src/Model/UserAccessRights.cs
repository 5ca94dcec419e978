/*
 * Groups one user's short Id and name with their AccessRights, which stays null until assigned.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class UserAccessRights
    {
        public short Id { get; set; }
        public string UserName { get; set; }
        public ICollection<AccessRights> AccessRights { get; set; }
    }
}
