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
    public class PayslipGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PayslipGroupsCollection" /> class.
        /// </summary>
        public PayslipGroupsCollection(List<AllOfPayslipGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfPayslipGroupsCollectionUserCreatedItems>), List<AllOfPayslipGroupsCollectionPermissionsItems> permissions = default(List<AllOfPayslipGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public PayslipGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfPayslipGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfPayslipGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
