/*
 * Holds a single constant string identifying the payroll product.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
    public static class SxPConstants {
        public const string PayrollProductId = "SAGE50UKPAYROLL";
    }
}
