/*
 * Marks a payslip upload as pending or in progress.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public enum UploadPayslipStatus
    {
        Pending = 1,
        /// <summary>
        /// Takes 2 implicitly, one more than Pending.
        /// </summary>
        InProgress
    }
}
