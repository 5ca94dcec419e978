using System.Runtime.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Represents a company service.
    /// </summary>
    public enum CompanyServicesEnum
    {
        /// <summary>
        /// Represents the payslips company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.Payslips")]
        Payslips = 1,
        /// <summary>
        /// Represents the timesheets company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.Timesheets")]
        Timesheets = 2,
        /// <summary>
        /// Represents the documents company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.Documents")]
        Documents = 3,

        /// <summary>
        /// Represents the Hr company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.Hr")]
        Hr = 4,
        /// <summary>
        /// Represents the Starters and Leavers company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.StarterLeaver")]
        StartersLeavers = 5,
        /// <summary>
        /// Represents the Wage Verification company service.
        /// </summary>
        [EnumMember(Value = "Hub.Services.WageVerification")]
        WageVerification = 6
    }
}
