#region

using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     Represents the Dataset model returned by Sage SIPS.
    /// </summary>
    public class DatasetDTO : IDTO
    {
        /// <summary>
        /// Identity, parent and validator members required by IDTO; they carry no dataset data of
        /// their own.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        /// <summary>
        ///     The actual dataset identifier
        /// </summary>
        public Guid? DatasetIdentifier { get; set; }

        /// <summary>
        ///     The actual account name
        /// </summary>
        public string AccountName { get; set; }

        /// <summary>
        ///     The actual debtor name
        /// </summary>
        public string DebtorName { get; set; }
    }
}
