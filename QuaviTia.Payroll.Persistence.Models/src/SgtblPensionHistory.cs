/*
 * Holds one pension scheme entry for a processing run, linked to a SgtblUpdateStatus row through
 * HistoryRef. Employee, employer and contribution amounts are stored as values rather than
 * calculated.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public class SgtblPensionHistory
    {
        public string HistoryRef { get; set; }
        public short SchemeRef { get; set; }
        /// <summary>
        /// JoinedScheme and ProcessDate are non-nullable, so a record created without them reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime JoinedScheme { get; set; }
        public DateTime ProcessDate { get; set; }
        public double? EmployeeAmount { get; set; }
        public double? EmployerAmount { get; set; }
        public double? Avcamount { get; set; }
        public double? SalarySacrificeAmount { get; set; }
        /// <summary>
        /// Each amount has an Advanced counterpart stored separately, and nothing here combines
        /// them.
        /// </summary>
        public double? EmployeeAmountAdvanced { get; set; }
        public double? EmployerAmountAdvanced { get; set; }
        public double? AvcamountAdvanced { get; set; }
        public double? SalarySacrificeAmountAdvanced { get; set; }
        public string Sconref { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Override is a nullable short, and the class does not apply it to EmployeeOverrideAmount
        /// or EmployerOverrideAmount.
        /// </summary>
        public short? Override { get; set; }
        public double? EmployeeOverrideAmount { get; set; }
        public double? EmployerOverrideAmount { get; set; }
        public double? DeferredEmployeeAmount { get; set; }
        public double? DeferredEmployerAmount { get; set; }
        public bool? DeductDeferredAmounts { get; set; }
        public int EmployeeReference { get; set; }
        public double? Apcamount { get; set; }
        public double? ApcamountAdvanced { get; set; }
        public double? EmployerApcamount { get; set; }
        public double? EmployerApcamountAdvanced { get; set; }
        public bool? UseQualifyingEarnings { get; set; }
        public bool? SalarySacrifice { get; set; }
        public double? EmployeePensionableEarnings { get; set; }
        public double? EmployerPensionableEarnings { get; set; }
        /// <summary>
        /// The Hol earnings are kept apart from the matching pensionable earnings, and no total is
        /// stored.
        /// </summary>
        public double? EmployeePensionableEarningsHol { get; set; }
        public double? EmployerPensionableEarningsHol { get; set; }
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
