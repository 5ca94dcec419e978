/*
 * Holds one plan type, with an int Slrtype, a description, optional start and end dates and a
 * Reference, plus its rate rows.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblStudentLoanPlanType
    {
        public SgtblStudentLoanPlanType()
        {
            // The constructor assigns an empty set, so a new instance starts with rates that are
            // not null. SgtblStudentLoanRates uses reference equality, so adding the same object
            // twice keeps one entry.
            SgtblStudentLoanRates = new HashSet<SgtblStudentLoanRates>();
        }

        public int Slrtype { get; set; }
        public string SlrtypeDescription { get; set; }
        public DateTime? SlrtypeEffectiveFromDate { get; set; }
        public DateTime? SlrtypeEndDate { get; set; }

        public int Reference { get; set; }

        public virtual ICollection<SgtblStudentLoanRates> SgtblStudentLoanRates { get; set; }
    }
}
