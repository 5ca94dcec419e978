/*
 * Builds the body for switching portal services on for a company: a list of service codes plus an
 * optional e-mail suppression flag. The StringEnumConverter placed on the enum makes Json.NET
 * write each ServicesEnum value as the string in its EnumMember attribute, for example
 * TimeAndAttendance as "TIME_AND_ATTENDANCE".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// Portal services to turn on for a company.
    /// </summary>
    [DataContract]
    public class CompanyRegisterServicesRequest
    {
        /// <summary>
        /// Numbering starts at 1, so 0, the value of an uninitialised ServicesEnum, matches no
        /// member and has no EnumMember string.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServicesEnum
        {
            [EnumMember(Value = "PAYSLIP")]
            Payslip = 1,

            [EnumMember(Value = "PAYROLL")]
            Payroll = 2,

            [EnumMember(Value = "PAYROLL_GROUP")]
            PayrollGroup = 3,

            [EnumMember(Value = "CAKE_HR_INVITATION")]
            CakeHRInvitation = 4,

            [EnumMember(Value = "EMPLOYER_PORTAL_INVITATION")]
            EmployerPortalInvitation = 5,

            [EnumMember(Value = "HR")]
            HR = 6,

            [EnumMember(Value = "ABSENCE")]
            Absence = 7,

            [EnumMember(Value = "TIME_AND_ATTENDANCE")]
            TimeAndAttendance = 8,

            [EnumMember(Value = "PAY")]
            Pay = 9
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyRegisterServicesRequest" /> class.
        /// </summary>
        public CompanyRegisterServicesRequest(bool? suppressEmail = default(bool?), List<ServicesEnum> services = default(List<ServicesEnum>))
        {
            // A null services list is dropped from the JSON entirely, whereas an empty list is
            // still sent as [].
            this.SuppressEmail = suppressEmail;
            this.Services = services;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CompanyRegisterServicesRequest()
        {
        }

        /// <summary>
        /// Only null is omitted. False is not the default of bool?, so SuppressEmail = false is
        /// written as "suppressEmail": false.
        /// </summary>
        [DataMember(Name = "suppressEmail", EmitDefaultValue = false)]
        public bool? SuppressEmail { get; set; }

        [DataMember(Name = "services", EmitDefaultValue = false)]
        public List<ServicesEnum> Services { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
