using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Carries one user's id together with the permissions the administrator holds but this user
    /// does not. An empty array means the user lacks none of them.
    /// </summary>
    public class ReadUserAccessRights : IDTO
    {
        /// <summary>
        /// The id of the user.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// The list of permissions which are not granted to the user but are granted to the administrator.
        /// </summary>
        public AccessRights[] AccessRights { get; set; }

        #region IDTO Implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }
        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }
        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}
