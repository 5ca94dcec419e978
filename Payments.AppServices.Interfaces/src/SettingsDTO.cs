#region

using System.Collections.Generic;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Settings for the payments module; DatasetIdentifier is held as a string here, while
    /// EnablePayments takes a Guid.
    /// </summary>
    public class SettingsDTO : IDTO
    {
        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     The identifier of the dataset
        /// </summary>
        public string DatasetIdentifier { get; set; }

        /// <summary>
        ///     Defines whether the synchronisation process can be run.
        /// </summary>
        public bool PaymentsEnabled { get; set; }

        /// <summary>
        ///     Defines whether HMRC is paid with Payments.
        /// </summary>
        public bool PayHMRCWithPayments { get; set; }

        /// <summary>
        ///     Resynchronisation flag
        /// </summary>
        public bool ResyncSuggested { get; set; }

        /// <summary>
        ///     The company identifier
        /// </summary>
        public string CompanyIdentifier { get; set; }
    }
}
