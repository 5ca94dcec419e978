/*
 * A contract for supplying PayrollDates; PayrollDatesProvider derives them from the company
 * process date.
 */
namespace QuaviTia.Payroll.Shared.Domain
{
    public interface IPayrollDatesProvider
    {
        PayrollDates Get();
    }
}
