/*
 * Holds Nhs pension settings for a reference: an enable flag, start date, tiered provider and
 * employer type codes, and several reference strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNhspensionsCompanySettings
    {
        public int Reference { get; set; }
        public string NhssconRef { get; set; }
        /// <summary>
        /// NhspensionsEnabled is a nullable bool, so null stays distinct from false.
        /// </summary>
        public bool? NhspensionsEnabled { get; set; }
        public short? TieredPensionProvider { get; set; }
        public DateTime? StartDate { get; set; }
        public string NhseconRef { get; set; }
        public string NhsscotScon { get; set; }
        public string NhsscotEcon { get; set; }
        public short? EmployerType { get; set; }
    }
}
