/*
 * Five lock kinds, numbered implicitly from Global 0 to Employee 4.
 */
namespace QuaviTia.Payroll.Common
{
    public enum LockType
    {
        Global,
        Nominal,
        Reports,
        Login,
        Employee
    }
}
