/*
 * Names a registration dataset by a string uuid and a name, alongside the IDTO identifier, parent
 * and validator members; both strings are lower camel case.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace ImportTimesheets.AppServices.Interfaces
{
    public class RegistrationDatasetDto : IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        ///<inheritdoc/>
        public System.Collections.Generic.ICollection<IPropertyValidator> Validators { get; set; }

        public string uuid { get; set; }

        public string name { get; set; }
    }
}
