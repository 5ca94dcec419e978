/*
 * Lists the statuses a product instance can have, each serialised through EnumMember as its own
 * name. InactiveMissingLicense shares its value with NoLicense, so the two cannot be told apart
 * once stored.
 */
using System.Runtime.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org {
    public enum ProductInstanceStatusDto {
        [EnumMember(Value = "Active")] Active,
        [EnumMember(Value = "NoLicense")] NoLicense,
        [EnumMember(Value = "Cancelled")] Cancelled,
        [EnumMember(Value = "Expired")] Expired,
        [EnumMember(Value = "Blocked")] Blocked,
        [EnumMember(Value = "Pending")] Pending,
        [EnumMember(Value = "Reset")] Reset,
        // An instance without a licence is inactive.
        InactiveMissingLicense = NoLicense
    }
}
