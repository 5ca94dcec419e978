/*
 * Holds the services to register for a company. The converter on the enum writes its one member as
 * "WAGE_VERIFICATION".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Services to add to a company.
    /// </summary>
    public class CompanyRegisterServicesRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServicesEnum
        {
            [EnumMember(Value = "WAGE_VERIFICATION")] WAGEVERIFICATION
        }

        public CompanyRegisterServicesRequest(
            List<ServicesEnum> services = default(List<ServicesEnum>))
        {
            // The caller's list is stored itself, not copied, and stays null when not passed.
            Services = services;
        }

        public List<ServicesEnum> Services { get; set; }
    }
}
