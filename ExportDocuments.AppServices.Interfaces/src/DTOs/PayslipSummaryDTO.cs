/*
 * Summarises one employee's payslip: reference, name, payment period, and gross and net pay.
 */
using SDK.API.Interfaces;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class PayslipSummaryDTO : IDTO
    {
        #region Fields
        /// <summary>
        /// A public field, not a property, unlike every other member here, so code that reflects
        /// over properties alone will not see it.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod;
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; }
        public string Surname { get; set; }
        public string Forename { get; set; }
        /// <summary>
        /// Pay amounts are doubles, not decimals, so they can carry binary rounding error.
        /// </summary>
        public double GrossPay { get; set; }
        public double NetPay { get; set; }
        #endregion
    }
}
