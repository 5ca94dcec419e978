using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// All three amounts are nullable, so null means there is no figure, which differs from a
    /// figure of zero.
    /// </summary>
    public class EmployeePayInformationDTO : IDTO
    {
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

        /// <summary>
        /// Average Pay for this Employee in the Current Tax Year.
        /// </summary>
        public double? AveragePay { get; set; }

        /// <summary>
        /// Employee's Last Paid Amount.
        /// </summary>
        public double? LastPay { get; set; }

        /// <summary>
        /// The sum of their pay period elements.
        /// </summary>
        public double? ThisPeriodPay { get; set; }
    }
}
