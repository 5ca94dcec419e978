/*
 * Kinds of lock, with fixed integer values from 0 to 6.
 */
namespace SDK.CrossCutting
{
    public enum LockType
    {
        Global = 0,
        Nominal = 1,
        Reports = 2,
        Login = 3,
        Employee = 4,
        EmployeePessimistic = 5,
        Permanent = 6
    }
}
