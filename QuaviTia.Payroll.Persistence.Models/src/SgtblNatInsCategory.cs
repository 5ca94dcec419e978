/*
 * Describes a NatIns category: reference, category code, description, comparison fields, flags and
 * display letter, plus the SgtblNatInsRate rows tied to it through NicatReference.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblNatInsCategory
    {
        /// <summary>
        /// Starts the rate collection empty so callers can add to it without a null check.
        /// </summary>
        public SgtblNatInsCategory()
        {
            SgtblNatInsRate = new HashSet<SgtblNatInsRate>();
        }

        public int NicatReference { get; set; }
        public string Nicategory { get; set; }
        /// <summary>
        /// ConOutFlag is nullable, while Comp and Cosr always hold a value.
        /// </summary>
        public bool? ConOutFlag { get; set; }
        public string CategoryDescription { get; set; }
        public string CompareCat { get; set; }
        public bool Comp { get; set; }
        public bool Cosr { get; set; }
        public string NidisplayLetter { get; set; }

        public virtual ICollection<SgtblNatInsRate> SgtblNatInsRate { get; set; }
    }
}
