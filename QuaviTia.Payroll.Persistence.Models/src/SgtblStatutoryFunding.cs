/*
 * Holds one row of monthly figures for a tax year. The row has ten families of twelve nullable
 * doubles, suffixed M1 to M12, plus a small-employer flag and a manual-edit flag. There is no
 * array or indexer, so code that reads or writes a given month must name the property, such as
 * TaxNicpaidM7, or look it up by name. Each monthly value can be null, which is distinct from
 * zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// ExcludeFromCodeCoverage removes the class from coverage reports and has no run-time effect.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblStatutoryFunding
    {
        /// <summary>
        /// EndOfTaxYear is the only member that cannot be null. A new instance holds
        /// DateTime.MinValue until it is set.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public bool? SmallEmployerFlag { get; set; }
        /// <summary>
        /// Each family runs from M1 to M12 with no gaps. Adding a family means declaring all twelve
        /// properties, since nothing here generates them.
        /// </summary>
        public double? TaxFundingM1 { get; set; }
        public double? TaxFundingM2 { get; set; }
        public double? TaxFundingM3 { get; set; }
        public double? TaxFundingM4 { get; set; }
        public double? TaxFundingM5 { get; set; }
        public double? TaxFundingM6 { get; set; }
        public double? TaxFundingM7 { get; set; }
        public double? TaxFundingM8 { get; set; }
        public double? TaxFundingM9 { get; set; }
        public double? TaxFundingM10 { get; set; }
        public double? TaxFundingM11 { get; set; }
        public double? TaxFundingM12 { get; set; }
        /// <summary>
        /// Arithmetic on double? yields null if either operand is null. With SsprecoveredM1 = 10.5
        /// and SsprecoveredM2 = null, SsprecoveredM1 + SsprecoveredM2 is null, not 10.5, so a total
        /// must first replace nulls, for example with ?? 0.
        /// </summary>
        public double? SsprecoveredM1 { get; set; }
        public double? SsprecoveredM2 { get; set; }
        public double? SsprecoveredM3 { get; set; }
        public double? SsprecoveredM4 { get; set; }
        public double? SsprecoveredM5 { get; set; }
        public double? SsprecoveredM6 { get; set; }
        public double? SsprecoveredM7 { get; set; }
        public double? SsprecoveredM8 { get; set; }
        public double? SsprecoveredM9 { get; set; }
        public double? SsprecoveredM10 { get; set; }
        public double? SsprecoveredM11 { get; set; }
        public double? SsprecoveredM12 { get; set; }
        /// <summary>
        /// The Received families are stored independently of TaxFunding. This class computes no
        /// difference or balance between them.
        /// </summary>
        public double? SspsmpfundingReceivedM1 { get; set; }
        public double? SspsmpfundingReceivedM2 { get; set; }
        public double? SspsmpfundingReceivedM3 { get; set; }
        public double? SspsmpfundingReceivedM4 { get; set; }
        public double? SspsmpfundingReceivedM5 { get; set; }
        public double? SspsmpfundingReceivedM6 { get; set; }
        public double? SspsmpfundingReceivedM7 { get; set; }
        public double? SspsmpfundingReceivedM8 { get; set; }
        public double? SspsmpfundingReceivedM9 { get; set; }
        public double? SspsmpfundingReceivedM10 { get; set; }
        public double? SspsmpfundingReceivedM11 { get; set; }
        public double? SspsmpfundingReceivedM12 { get; set; }
        public double? TaxFundingReceivedM1 { get; set; }
        public double? TaxFundingReceivedM2 { get; set; }
        public double? TaxFundingReceivedM3 { get; set; }
        public double? TaxFundingReceivedM4 { get; set; }
        public double? TaxFundingReceivedM5 { get; set; }
        public double? TaxFundingReceivedM6 { get; set; }
        public double? TaxFundingReceivedM7 { get; set; }
        public double? TaxFundingReceivedM8 { get; set; }
        public double? TaxFundingReceivedM9 { get; set; }
        public double? TaxFundingReceivedM10 { get; set; }
        public double? TaxFundingReceivedM11 { get; set; }
        public double? TaxFundingReceivedM12 { get; set; }
        public double? TaxNicpaidM1 { get; set; }
        public double? TaxNicpaidM2 { get; set; }
        public double? TaxNicpaidM3 { get; set; }
        public double? TaxNicpaidM4 { get; set; }
        public double? TaxNicpaidM5 { get; set; }
        public double? TaxNicpaidM6 { get; set; }
        public double? TaxNicpaidM7 { get; set; }
        public double? TaxNicpaidM8 { get; set; }
        public double? TaxNicpaidM9 { get; set; }
        public double? TaxNicpaidM10 { get; set; }
        public double? TaxNicpaidM11 { get; set; }
        public double? TaxNicpaidM12 { get; set; }
        /// <summary>
        /// EmployerNicm has a lower-case m before the month number, unlike the other families. A
        /// case-sensitive name lookup must use that spelling, for example EmployerNicm3, not
        /// EmployerNicM3.
        /// </summary>
        public double? EmployerNicm1 { get; set; }
        public double? EmployerNicm2 { get; set; }
        public double? EmployerNicm3 { get; set; }
        public double? EmployerNicm4 { get; set; }
        public double? EmployerNicm5 { get; set; }
        public double? EmployerNicm6 { get; set; }
        public double? EmployerNicm7 { get; set; }
        public double? EmployerNicm8 { get; set; }
        public double? EmployerNicm9 { get; set; }
        public double? EmployerNicm10 { get; set; }
        public double? EmployerNicm11 { get; set; }
        public double? EmployerNicm12 { get; set; }
        /// <summary>
        /// AmountDue is stored, not derived: setting the other families leaves AmountDueM1 to
        /// AmountDueM12 unchanged.
        /// </summary>
        public double? AmountDueM1 { get; set; }
        public double? AmountDueM2 { get; set; }
        public double? AmountDueM3 { get; set; }
        public double? AmountDueM4 { get; set; }
        public double? AmountDueM5 { get; set; }
        public double? AmountDueM6 { get; set; }
        public double? AmountDueM7 { get; set; }
        public double? AmountDueM8 { get; set; }
        public double? AmountDueM9 { get; set; }
        public double? AmountDueM10 { get; set; }
        public double? AmountDueM11 { get; set; }
        public double? AmountDueM12 { get; set; }
        public double? EmploymentAllowanceM1 { get; set; }
        public double? EmploymentAllowanceM2 { get; set; }
        public double? EmploymentAllowanceM3 { get; set; }
        public double? EmploymentAllowanceM4 { get; set; }
        public double? EmploymentAllowanceM5 { get; set; }
        public double? EmploymentAllowanceM6 { get; set; }
        public double? EmploymentAllowanceM7 { get; set; }
        public double? EmploymentAllowanceM8 { get; set; }
        public double? EmploymentAllowanceM9 { get; set; }
        public double? EmploymentAllowanceM10 { get; set; }
        public double? EmploymentAllowanceM11 { get; set; }
        public double? EmploymentAllowanceM12 { get; set; }
        public double? ApprenticeshipLevyM1 { get; set; }
        public double? ApprenticeshipLevyM2 { get; set; }
        public double? ApprenticeshipLevyM3 { get; set; }
        public double? ApprenticeshipLevyM4 { get; set; }
        public double? ApprenticeshipLevyM5 { get; set; }
        public double? ApprenticeshipLevyM6 { get; set; }
        public double? ApprenticeshipLevyM7 { get; set; }
        public double? ApprenticeshipLevyM8 { get; set; }
        public double? ApprenticeshipLevyM9 { get; set; }
        public double? ApprenticeshipLevyM10 { get; set; }
        public double? ApprenticeshipLevyM11 { get; set; }
        public double? ApprenticeshipLevyM12 { get; set; }
        /// <summary>
        /// ManualEditFlag is a single nullable flag for the whole row, not one per month.
        /// </summary>
        public bool? ManualEditFlag { get; set; }
        /// <summary>
        /// Class1Am comes after ManualEditFlag but has the same twelve nullable month slots as the
        /// other families.
        /// </summary>
        public double? Class1Am1 { get; set; }
        public double? Class1Am2 { get; set; }
        public double? Class1Am3 { get; set; }
        public double? Class1Am4 { get; set; }
        public double? Class1Am5 { get; set; }
        public double? Class1Am6 { get; set; }
        public double? Class1Am7 { get; set; }
        public double? Class1Am8 { get; set; }
        public double? Class1Am9 { get; set; }
        public double? Class1Am10 { get; set; }
        public double? Class1Am11 { get; set; }
        public double? Class1Am12 { get; set; }
    }
}
