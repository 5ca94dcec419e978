using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// How far the portal is with an uploaded file.
    /// </summary>
    [DataContract]
    public class DocumentTrackingResponse
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "PENDING")]
            PENDING = 1,

            [EnumMember(Value = "READY")]
            READY = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentTrackingResponse" /> class.
        /// </summary>
        public DocumentTrackingResponse(StatusEnum? status = default(StatusEnum?))
        {
            this.Status = status;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public DocumentTrackingResponse()
        {
        }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
