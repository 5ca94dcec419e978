/*
 * Lists the portal services a company can turn on; the StringEnumConverter writes and reads each
 * member as its EnumMember text, not its number.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ESSClient.Model
{
    /// <summary>
    /// A portal service a company has turned on.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Services
    {
        /// <summary>
        /// Numbering starts at 1, so default(Services), which is 0, matches no member.
        /// </summary>
        [EnumMember(Value = "PAYSLIP")]
        Payslip = 1,

        [EnumMember(Value = "PAYROLL")]
        Payroll = 2,

        [EnumMember(Value = "PAYROLL_GROUP")]
        PayrollGroup = 3,

        [EnumMember(Value = "CAKE_HR_INVITATION")]
        CakeHRInvitation = 4,

        [EnumMember(Value = "EMPLOYER_PORTAL_INVITATION")]
        EmployerPortalInvitation = 5
    }
}
