/*
 * Lists the access rights held by one user, with the user's numeric id and name.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class UserAccessRightsDTO
    {
        public short UserId { get; set; }
        public string UserName { get; set; }
        public IList<AccessRightsType> AccessRights { get; set; }
    }
}
