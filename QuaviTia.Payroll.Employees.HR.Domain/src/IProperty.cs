/*
 * Describes one tracked property: whether it changed, its state, and untyped old and new values.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IProperty
    {
        bool IsModified { get; }

        PropertyState State { get; }

        object GetOldValue();

        object GetNewValue();
    }
}
