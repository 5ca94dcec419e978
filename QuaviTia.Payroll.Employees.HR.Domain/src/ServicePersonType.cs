/*
 * Names service person kinds numbered from 1, so the default zero matches no member.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System.Runtime.Serialization;

    public enum ServicePersonType
    {
        [EnumMember(Value = "EMPLOYER")]
        EMPLOYER = 1,

        [EnumMember(Value = "EMPLOYEE")]
        EMPLOYEE = 2,

        [EnumMember(Value = "ADMIN")]
        ADMIN = 3
    }
}
