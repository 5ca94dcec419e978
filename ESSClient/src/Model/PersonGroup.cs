using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A group a portal user belongs to: its application and role.
    /// </summary>
    [DataContract]
    public class PersonGroup
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ApplicationEnum
        {
            [EnumMember(Value = "HR")]
            Cake = 1,

            [EnumMember(Value = "PAYSLIPS")]
            Payslips = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonGroup" /> class.
        /// </summary>
        public PersonGroup(string groupId = default(string), ApplicationEnum? application = default(ApplicationEnum?), string groupName = default(string))
        {
            this.GroupId = groupId;
            this.Application = application;
            this.GroupName = groupName;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public PersonGroup()
        {
        }

        [DataMember(Name = "groupId", EmitDefaultValue = false)]
        public string GroupId { get; set; }

        [DataMember(Name = "application", EmitDefaultValue = false)]
        public ApplicationEnum? Application { get; set; }

        [DataMember(Name = "groupName", EmitDefaultValue = false)]
        public string GroupName { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
