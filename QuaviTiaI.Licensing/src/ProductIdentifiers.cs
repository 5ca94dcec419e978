/*
 * SLS software ID strings for payroll products, which GetPayrollType matches exactly in its
 * switch.
 */
namespace QuaviTiaI.Licensing
{
    public static class ProductIdentifiers
    {
        public const string SLS_Payroll_SoftwareID = "QuaviTia.SBD.50.Payroll";
        public const string SLS_PayPro_SoftwareID = "QuaviTia.SBD.50.Payroll.Pro";
        public const string SLS_PayAccBur_SoftwareID = "QuaviTia.SBD.50.Payroll.Bureau";
        /// <summary>
        /// GetPayrollType has no case for this ID, so it maps to eUnknownProgram, as does the
        /// Unknown ID below.
        /// </summary>
        public const string SLS_InstPay_SoftwareID = "QuaviTia.SBD.Instant.Payroll";
        public const string SLS_BureauManager_SoftwareID = "QuaviTia.SBD.50.Payroll.BureauManager";
        public const string SLS_UnknownPayroll_SoftwareID = "QuaviTia.SBD.50.Payroll.Unknown";
    }
}
