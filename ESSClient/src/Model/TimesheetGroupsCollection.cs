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
    public class TimesheetGroupsCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimesheetGroupsCollection" /> class.
        /// </summary>
        public TimesheetGroupsCollection(List<AllOfTimesheetGroupsCollectionUserCreatedItems> userCreated = default(List<AllOfTimesheetGroupsCollectionUserCreatedItems>), List<AllOfTimesheetGroupsCollectionPermissionsItems> permissions = default(List<AllOfTimesheetGroupsCollectionPermissionsItems>))
        {
            this.UserCreated = userCreated;
            this.Permissions = permissions;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public TimesheetGroupsCollection()
        {
        }

        [DataMember(Name = "userCreated", EmitDefaultValue = false)]
        public List<AllOfTimesheetGroupsCollectionUserCreatedItems> UserCreated { get; set; }

        [DataMember(Name = "permissions", EmitDefaultValue = false)]
        public List<AllOfTimesheetGroupsCollectionPermissionsItems> Permissions { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
