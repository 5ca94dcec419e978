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
    public class StartersLeaversGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartersLeaversGroupsCollection" /> class.
        /// </summary>
        public StartersLeaversGroupsCollection(List<AllOfStartersLeaversGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfStartersLeaversGroupsCollectionUserCreatedItems>), List<AllOfStartersLeaversGroupsCollectionPermissionsItems> permissions = default(List<AllOfStartersLeaversGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public StartersLeaversGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfStartersLeaversGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfStartersLeaversGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
