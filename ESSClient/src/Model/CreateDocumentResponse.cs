using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// Where to upload a new document's file, track it and cancel it.
    /// </summary>
    [DataContract]
    public class CreateDocumentResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDocumentResponse" /> class.
        /// </summary>
        public CreateDocumentResponse(Guid? id = default(Guid?), string uploadUrl = default(string), string trackingUrl = default(string), string cancelUploadUrl = default(string), string provider = default(string))
        {
            this.Id = id;
            this.UploadUrl = uploadUrl;
            this.TrackingUrl = trackingUrl;
            this.CancelUploadUrl = cancelUploadUrl;
            this.Provider = provider;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreateDocumentResponse()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        [DataMember(Name = "uploadUrl", EmitDefaultValue = false)]
        public string UploadUrl { get; set; }

        [DataMember(Name = "trackingUrl", EmitDefaultValue = false)]
        public string TrackingUrl { get; set; }

        [DataMember(Name = "cancelUploadUrl", EmitDefaultValue = false)]
        public string CancelUploadUrl { get; set; }

        [DataMember(Name = "provider", EmitDefaultValue = false)]
        public string Provider { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
