using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Access rights held by one user. AccessRights may be null.
    /// </summary>
    public class UserAccessRights
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public short Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the app for user access rights.
        /// </summary>
        /// <value>
        /// The name of the app for user access rights.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the app access rights for user.
        /// </summary>
        /// <value>
        /// The app access rights for user.
        /// </value>
        public ICollection<AccessRights> AccessRights { get; set; }


    }
}
