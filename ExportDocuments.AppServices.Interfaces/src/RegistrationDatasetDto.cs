/*
 * Pairs a uuid string with a name, both named in lower camel case, alongside the shared IDTO
 * members.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    public class RegistrationDatasetDto : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string uuid { get; set; }
        public string name { get; set; }
        #endregion
    }
}
