#region

using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     This is a Summary DTO just for updating the Employee records (when they have been auto-approved), because we don'T
    ///     want to update ALL the data and because it is not the full data that we need.
    /// </summary>
    public class UpdateRecordSummaryDTO : IDTO
    {
        /// <summary>
        /// IDTO members; the summary fields follow.
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     The employee ref number
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        ///     The Surname of the employee
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        ///     The initials of the employee
        /// </summary>
        public string Initials { get; set; }

        /// <summary>
        ///     The priority of the payee's account
        /// </summary>
        public BankAccountPriority AccountPriority { get; set; }

        /// <summary>
        ///     The amount to pay
        /// </summary>
        public double Amount { get; set; }
    }
}
