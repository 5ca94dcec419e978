/*
 * Names service group kinds; EnumMember gives serialized text, so USERCREATED becomes
 * USER_CREATED.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System.Runtime.Serialization;

    public enum ServiceGroupType
    {
        [EnumMember(Value = "PERMISSIONS")]
        PERMISSIONS = 1,

        [EnumMember(Value = "USER_CREATED")]
        USERCREATED = 2
    }
}
