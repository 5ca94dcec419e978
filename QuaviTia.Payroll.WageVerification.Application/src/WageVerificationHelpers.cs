/*
 * Treats a payroll database path as demo data when it ends with demodata.mdb, ignoring case.
 */
using System.Globalization;

namespace QuaviTia.Payroll.WageVerification.Application
{
    internal static class WageVerificationHelpers
    {
        internal static bool IsDemoData(string payrollMdbPath)
        {
            return payrollMdbPath.EndsWith("demodata.mdb", true , CultureInfo.InvariantCulture);
        }

    }
}
