using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// This is a flat record of employee details for online reports. Its Guid Id meets IEntity.
    /// </summary>
    public class OnlineReportsEmployee : IEntity
    {
        /// <summary>
        /// Gets or sets the unique identifier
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
        /// Gets or sets the Title.
        /// </summary>
        /// <value>
        /// The Title.
        /// </value>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the Initials.
        /// </summary>
        /// <value>
        /// The Initials.
        /// </value>
        public string Initials { get; set; }

        /// <summary>
        /// Gets or sets the forename.
        /// </summary>
        /// <value>
        /// The forename.
        /// </value>
        public string Forename { get; set; }

        /// <summary>
        /// Gets or sets the surname.
        /// </summary>
        /// <value>
        /// The surname.
        /// </value>
        public string Surname { get; set; }

        /// <summary>
        /// Gets or sets the DateOfBirth.
        /// </summary>
        /// <value>
        /// The DateOfBirth.
        /// </value>
        public DateTime? DateOfBirth { get; set; }

        /// <summary>
        /// Gets or sets the EmailAddress.
        /// </summary>
        /// <value>
        /// The EmailAddress.
        /// </value>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the RegisteredForOnlineDocuments.
        /// </summary>
        /// <value>
        /// The RegisteredForOnlineDocuments.
        /// </value>
        public bool RegisteredForOnlineDocuments { get; set; }

        /// <summary>
        /// Gets or sets the OnlineDocumentsEmailAddress.
        /// </summary>
        /// <value>
        /// The OnlineDocumentsEmailAddress.
        /// </value>
        public string OnlineDocumentsEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets the payment frequency
        /// </summary>
        /// <value>
        /// The payment frequency.
        /// </value>
        public EmployeePaymentPeriod PayFrequency { get; set; }
       
        /// <summary>
        /// Gets or sets the works number.
        /// </summary>
        /// <value>
        /// The works number.
        /// </value>
        public string WorksNumber { get; set; }

        /// <summary>
        /// Gets or sets the Department.
        /// </summary>
        /// <value>
        /// The Department.
        /// </value>
        public string Department { get; set; }

        /// <summary>
        /// Gets or sets the CostCentre.
        /// </summary>
        /// <value>
        /// The CostCentre.
        /// </value>
        public string CostCentre { get; set; }

        /// <summary>
        /// Gets or sets the IsDirector.
        /// </summary>
        /// <value>
        /// The IsDirector.
        /// </value>
        public bool? IsDirector { get; set; }

         /// <summary>
        /// Gets or sets the WorkEndDate.
        /// </summary>
        /// <value>
        /// The WorkEndDate.
        /// </value>
        public DateTime? WorkEndDate { get; set; }
    }
}
