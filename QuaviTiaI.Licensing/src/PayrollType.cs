/*
 * Payroll product kinds; GetPayrollType never returns eInstantPayroll.
 */
namespace QuaviTiaI.Licensing
{
    public enum PayrollType
    {
        eUnknownProgram = 0,
        ePayroll = 1,
        ePayrollPro = 2,
        ePayrollAccBureau = 3,
        eInstantPayroll = 4,
    }
}
