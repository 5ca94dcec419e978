using System.Runtime.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Names of the collections defined in the payroll DB.
    /// </summary>
    public enum CollectionsDefined
    {
        /// <summary>
        /// Represents Payslips collection.
        /// </summary>
        [EnumMember(Value = "Payslips")]
        Payslips,
        /// <summary>
        /// Represents P60s collection.
        /// </summary>
        [EnumMember(Value = "P60s")]
        P60s,
    }
}
