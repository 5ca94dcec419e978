/*
 * Supplies an ITaxYearContext, such as the one the tax code calculator takes.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface ITaxYearContextProvider
    {
        ITaxYearContext Get();
    }
}
