using System;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// The native payroll program's settings that the bridge hands to the screens.
    /// </summary>
    public static class CApplicationSettings
    {
        private const string ProductVariantName = "ProductVariant";
        private const string HRProductVariant = "HR";

        /// <summary>
        /// True when the payroll program runs as its HR variant (the screens of the HR services
        /// instead of the online employee services), as the program gives its product variant.
        /// </summary>
        public static bool IsHRProductVariant =>
            string.Equals(PayrollNative.GetCompanyValue(ProductVariantName), HRProductVariant, StringComparison.OrdinalIgnoreCase);
    }
}
