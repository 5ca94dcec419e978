/*
 * Holds one row for the employee given by Reference, linked through ReferenceNavigation.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblEmployeeAeinformationGiven Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAeinformationGiven
    {
        /// <summary>
        /// SgtblEmployeeAeinformationGiven pk.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// SgtblEmployeeDetails Fk.
        /// </summary>
        public int Reference { get; set; }
        public short InformationType { get; set; }
        public DateTime? DateGiven { get; set; }
        /// <summary>
        /// DateDue is non-nullable while DateGiven is nullable, so a row always has a due date but
        /// may have no given date.
        /// </summary>
        public DateTime DateDue { get; set; }
        public int? SentBy { get; set; }
        public int? SchemeUsed { get; set; }
        public int? Format { get; set; }
        public DateTime? SchemeStartDate { get; set; }
        /// <summary>
        /// SentByUsername is a free string kept beside the numeric SentBy, and nothing here keeps
        /// the two in step.
        /// </summary>
        public string SentByUsername { get; set; }
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
