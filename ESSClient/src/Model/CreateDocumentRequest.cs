/*
 * Describes a document to the portal as JSON: the constructor or the setters fill five optional
 * members, and ToJson writes them with Json.NET, leaving out each one that is null. The nested
 * MimeTypeEnum gives the file kind as the upper-case text in its EnumMember attributes.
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
    /// A document to publish: the portal answers with the address to upload its file to.
    /// </summary>
    [DataContract]
    public class CreateDocumentRequest
    {
        /// <summary>
        /// Members start at 1, so default(MimeTypeEnum), which is 0, names no member; the property
        /// is nullable, so an unset type is null and left out instead.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum MimeTypeEnum
        {
            [EnumMember(Value = "PDF")]
            PDF = 1,

            [EnumMember(Value = "HTML")]
            HTML = 2,

            [EnumMember(Value = "TXT")]
            TXT = 3,

            [EnumMember(Value = "DOCX")]
            DOCX = 4,

            [EnumMember(Value = "PNG")]
            PNG = 5,

            [EnumMember(Value = "JPEG")]
            JPEG = 6,

            [EnumMember(Value = "CSV")]
            CSV = 7,

            [EnumMember(Value = "XLSX")]
            XLSX = 8,

            [EnumMember(Value = "XML")]
            XML = 9
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDocumentRequest" /> class.
        /// </summary>
        public CreateDocumentRequest(string description = default(string), MimeTypeEnum? mimeType = default(MimeTypeEnum?), string name = default(string), int? size = default(int?), CreateDocumentRequestProperties properties = default(CreateDocumentRequestProperties))
        {
            this.Description = description;
            this.MimeType = mimeType;
            this.Name = name;
            this.Size = size;
            this.Properties = properties;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreateDocumentRequest()
        {
        }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "mimeType", EmitDefaultValue = false)]
        public MimeTypeEnum? MimeType { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Size is an int?, so no size above int.MaxValue (2,147,483,647) can be given.
        /// </summary>
        [DataMember(Name = "size", EmitDefaultValue = false)]
        public int? Size { get; set; }

        [DataMember(Name = "properties", EmitDefaultValue = false)]
        public CreateDocumentRequestProperties Properties { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Because the class has [DataContract], Json.NET writes only [DataMember] members,
            // under their Name values, e.g. {"mimeType": "PDF", "name": "a.pdf"} when only those
            // two are set.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
