using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblDefaultVariances Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblDefaultVariances
    {
        /// <summary>
        /// Id (assigned on insert).
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Variance name.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// The same three variance fields appear on SgtblDeductionType; keep their types the same
        /// if either one changes.
        /// </summary>
        public bool? IncForVariance { get; set; }
        public int? VarianceType { get; set; }
        /// <summary>
        /// A double, so stored amounts can carry binary rounding error when compared for equality.
        /// </summary>
        public double? VarianceAmount { get; set; }

        /// <summary>
        /// Variance type Text.
        /// </summary>
        public string VarianceTypeText { get; set; }
    }
}
