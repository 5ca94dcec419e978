using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A portal service to give an employee; _suppressEmail stops the e-mail that tells them.
    /// </summary>
    [DataContract]
    public class AddEmploymentServiceRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServiceEnum
        {
            [EnumMember(Value = "CONTRACTOR")]
            CONTRACTOR = 1,

            [EnumMember(Value = "CONTRACTOR_UMBRELLA")]
            CONTRACTOR_UMBRELLA = 2,

            [EnumMember(Value = "INCOME")]
            INCOME = 3,

            [EnumMember(Value = "P60")]
            P60 = 4,

            [EnumMember(Value = "UTILITY")]
            UTILITY = 5,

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
        /// Initializes a new instance of the <see cref="AddEmploymentServiceRequest" /> class.
        /// </summary>
        public AddEmploymentServiceRequest(bool? _suppressEmail = default(bool?), ServiceEnum? service = default(ServiceEnum?))
        {
            this.SuppressEmail = _suppressEmail;
            this.Service = service;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public AddEmploymentServiceRequest()
        {
        }

        [DataMember(Name = "suppressEmail", EmitDefaultValue = false)]
        public bool? SuppressEmail { get; set; }

        [DataMember(Name = "service", EmitDefaultValue = false)]
        public ServiceEnum? Service { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
