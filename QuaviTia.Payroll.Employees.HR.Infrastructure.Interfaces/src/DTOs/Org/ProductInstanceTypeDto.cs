/*
 * Lists the three kinds of product instance, each serialised as the text of its name.
 */
using System.Runtime.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org {
    public enum ProductInstanceTypeDto {
        [EnumMember(Value = "Internal")] Internal,
        [EnumMember(Value = "Public")] Public,
        [EnumMember(Value = "External")] External
    }
}
