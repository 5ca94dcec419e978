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
    public class CoreGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoreGroupsCollection" /> class.
        /// </summary>
        public CoreGroupsCollection(List<AllOfCoreGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfCoreGroupsCollectionUserCreatedItems>), List<AllOfCoreGroupsCollectionPermissionsItems> permissions = default(List<AllOfCoreGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CoreGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfCoreGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfCoreGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
