using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// One row per payslip in the summary list. The amounts here are not nullable, unlike in the
    /// full detail rows.
    /// </summary>
    public class PayslipsSummaryDetails : IEntity
    {

        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        /// <value>
        /// The unique identifier.
        /// </value>
        public Guid Id { get; set; }
        
        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public int Reference { get; set; }

        /// <summary>
        /// Gets or sets the surname.
        /// </summary>
        /// <value>
        /// The surname.
        /// </value>
        public string Surname { get; set; }

        /// <summary>
        /// Gets or sets the forename.
        /// </summary>
        /// <value>
        /// The forename.
        /// </value>
        public string Forename { get; set; }
        
        /// <summary>
        /// Gets or sets the gross pay.
        /// </summary>
        /// <value>
        /// The gross pay.
        /// </value>
        public double GrossPay { get; set; }

        /// <summary>
        /// Gets or sets the net pay.
        /// </summary>
        /// <value>
        /// The net pay.
        /// </value>
        public double NetPay { get; set; }

        /// <summary>
        /// Gets or sets the pay by net.
        /// </summary>
        /// <value>
        /// The pay by net.
        /// </value>
        public bool PayByNet { get; set; }

        /// <summary>
        /// Gets or sets the payment frequency.
        /// </summary>
        /// <value>
        /// The payment frequency.
        /// </value>
        public EmployeePaymentPeriod PaymentFrequency { get; set; }

        /// <summary>
        /// Gets  or sets a value indicating whether [registered for online documents].
        /// </summary>
        /// <value>
        /// <c>true</c> if [registered for online documents]; otherwise, <c>false</c>.
        /// </value>
        public bool RegisteredForOnlineDocuments { get; set; }
    }
}
