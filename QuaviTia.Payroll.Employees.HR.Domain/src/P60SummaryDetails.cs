using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Each entry is one row of the P60 summary list.
    /// </summary>
    public class P60SummaryDetails : IEntity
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
        /// Gets or sets the works number.
        /// </summary>
        /// <value>
        /// The works number.
        /// </value>
        public string WorksNumber { get; set; }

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
        /// Gets or sets the department.
        /// </summary>
        /// <value>
        /// The department.
        /// </value>
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the cost centre.
        /// </summary>
        /// <value>
        /// The cost centre.
        /// </value>
        public string CostCentre { get; set; }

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
