/*
 * Carries a starting tax code together with a non-cumulative flag and an optional statement.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class InitialTaxCodeContext
    {
        private string? _taxCode;

        public string? TaxCode
        {
            get => _taxCode;
            // Stored upper-cased with the current culture, so "1257l" reads back as "1257L"; null
            // stays null.
            set => _taxCode = value?.ToUpper();
        }

        public bool NonCumulativeBasis { get; set; }

        public Statements? Statement { get; set; }
    }
}
