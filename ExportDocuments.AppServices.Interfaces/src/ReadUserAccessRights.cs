/*
 * Holds one user's id and an array of AccessRights values, alongside the shared IDTO members. The
 * array property shares its name with its element type and is null until assigned.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class ReadUserAccessRights : IDTO
    {
        #region Fields
        public int UserId { get; set; }
        public AccessRights[] AccessRights { get; set; }
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}
