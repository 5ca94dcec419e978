/*
 * Describes one employee of a service by name, email address and Uuid string, alongside the shared
 * IDTO members.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
    public class ServiceEmployeesDto : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string Uuid { get; set; }
        #endregion
    }
}
