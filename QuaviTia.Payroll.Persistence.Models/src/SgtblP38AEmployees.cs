/*
 * Holds one P38A employee entry for a tax year: name, five-line address, Ninumber, role, work
 * start and end dates, total pay, section id, a mailbox view flag and a submission count.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblP38Aemployees
    {
        public int Reference { get; set; }
        public DateTime EndOfTaxYear { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Ninumber { get; set; }
        public string EmployedAs { get; set; }
        /// <summary>
        /// Work dates are nullable, so an entry can have a start date and no end date.
        /// </summary>
        public DateTime? WorkStartDate { get; set; }
        public DateTime? WorkEndDate { get; set; }
        public double? TotalPay { get; set; }
        public int? P38AsectionId { get; set; }
        public bool? ViewInP38Amailbox { get; set; }

        /// <summary>
        /// NumberOfSubmissions is nullable, so null and zero stay distinct.
        /// </summary>
        public int? NumberOfSubmissions { get; set; }
    }
}
