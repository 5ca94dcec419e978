/*
 * Carries a request to change one user's access rights. Rights in Activate are to be switched on
 * and rights in Deactivate switched off. It also holds the UID, Parent and Validators members
 * shared by the IDTO classes in these files.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class ApplyAccessRights : IDTO
    {
        #region Fields
        public int UserId { get; set; }
        public AccessRights[] Activate { get; set; }
        public AccessRights[] Deactivate { get; set; }
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        
        #endregion
    }
}
