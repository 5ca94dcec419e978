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
    public class HrGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HrGroupsCollection" /> class.
        /// </summary>
        public HrGroupsCollection(List<AllOfHrGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfHrGroupsCollectionUserCreatedItems>), List<AllOfHrGroupsCollectionPermissionsItems> permissions = default(List<AllOfHrGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public HrGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfHrGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfHrGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
