using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A group to put a portal user in; suppressEmail stops the invitation e-mail.
    /// </summary>
    [DataContract]
    public class AddPersonGroupRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddPersonGroupRequest" /> class.
        /// </summary>
        public AddPersonGroupRequest(bool? suppressEmail = default(bool?), string groupId = default(string))
        {
            this.SuppressEmail = suppressEmail;
            this.GroupId = groupId;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public AddPersonGroupRequest()
        {
        }

        [DataMember(Name = "suppressEmail", EmitDefaultValue = false)]
        public bool? SuppressEmail { get; set; }

        [DataMember(Name = "groupId", EmitDefaultValue = false)]
        public string GroupId { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
