using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Request to change one user's permissions. Rights listed in Activate are granted and rights
    /// listed in Deactivate are removed, both applied to the user given by UserId.
    /// </summary>
    public class ApplyAccessRights : IDTO
    {
        /// <summary>
        /// The id of the user.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// The list of permissions to grant to the user.
        /// </summary>
        public AccessRights[] Activate { get; set; }
        /// <summary>
        /// The list of permissions to remove from the user.
        /// </summary>
        public AccessRights[] Deactivate { get; set; }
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
