using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblEmployeeAbsenceNotification Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAbsenceNotification
    {
        /// <summary>
        /// SgtblEmployeeAbsenceNotification pk.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// SgtblEmployeeDetails Fk.
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// HR absence Id.
        /// </summary>
        public int HRAbsenceId { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// AbsenceType
        /// </summary>
        public string AbsenceType { get; set; }

        /// <summary>
        /// Paid
        /// </summary>
        public bool? Paid { get; set; }

        /// <summary>
        /// RequestType
        /// </summary>
        public string RequestType { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// RequestedAmount
        /// </summary>
        public double? RequestedAmount { get; set; }

        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// EndDate
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// ImportDate
        /// </summary>
        public DateTime? ImportDate { get; set; }

        /// <summary>
        /// Actioned
        /// </summary>
        public bool? Actioned { get; set; }
        /// <summary>
        /// Links through Reference to SgtblEmployeePersonal, whereas the other employee records
        /// shown link to SgtblEmployeeDetails.
        /// </summary>
        public virtual SgtblEmployeePersonal ReferenceNavigation { get; set; }
    }
}
