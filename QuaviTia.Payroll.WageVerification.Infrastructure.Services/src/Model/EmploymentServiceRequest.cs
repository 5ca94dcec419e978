/*
 * Names one service to add to an employment. The enum's one member goes out as
 * "WAGE_VERIFICATION", and leaving the argument out leaves Service null rather than that member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// A service to add to an employment.
    /// </summary>
    public class EmploymentServiceRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServiceEnum
        {
            [EnumMember(Value = "WAGE_VERIFICATION")] WAGEVERIFICATION
        }

        public EmploymentServiceRequest(
            ServiceEnum? service = default(ServiceEnum?))
        {
            Service = service;
        }

        public ServiceEnum? Service { get; set; }
    }
}
