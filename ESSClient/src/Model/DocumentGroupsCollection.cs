using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The groups of one portal application.
    /// </summary>
    [DataContract]
    public class DocumentGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentGroupsCollection" /> class.
        /// </summary>
        public DocumentGroupsCollection(List<AllOfDocumentGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfDocumentGroupsCollectionUserCreatedItems>), List<AllOfDocumentGroupsCollectionPermissionsItems> permissions = default(List<AllOfDocumentGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public DocumentGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfDocumentGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfDocumentGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
