/*
 * Stores P35 response data for one tax year. It holds integer answers to questions 1 to 6B with
 * their text, declaration strings with one stored answer, and nullable money figures. EndOfTaxYear
 * is the only non-nullable member.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblP35Response
    {
        /// <summary>
        /// Each answer QuestionN has a matching QuestionNText string. They are separate properties,
        /// so changing a question means updating both.
        /// </summary>
        public int? Question1 { get; set; }
        public int? Question2 { get; set; }
        public int? Question3 { get; set; }
        public int? Question4A { get; set; }
        public int? Question4B { get; set; }
        public int? Question5A { get; set; }
        public int? Question5B { get; set; }
        public int? Question6A { get; set; }
        public int? Question6B { get; set; }
        /// <summary>
        /// Declaration1Ans is the only stored declaration answer; Declaration1 to Declaration4 hold
        /// text.
        /// </summary>
        public int? Declaration1Ans { get; set; }
        public string Declaration1 { get; set; }
        public string Declaration2 { get; set; }
        public string Declaration3 { get; set; }
        public string Declaration4 { get; set; }
        public string Question1Text { get; set; }
        public string Question2Text { get; set; }
        public string Question3Text { get; set; }
        public string Question4AText { get; set; }
        public string Question4BText { get; set; }
        public string Question5AText { get; set; }
        public string Question5BText { get; set; }
        public string Question6AText { get; set; }
        public string Question6BText { get; set; }
        /// <summary>
        /// The money figures are nullable doubles, so null means no value was recorded, not zero.
        /// </summary>
        public double? Nicholiday { get; set; }
        public double? SubcontractorsTax { get; set; }
        public double? Cisdeductions { get; set; }
        public DateTime EndOfTaxYear { get; set; }
        public double? TaxFreeIncentives { get; set; }
    }
}
