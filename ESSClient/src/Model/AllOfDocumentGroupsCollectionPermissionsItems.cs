/*
 * Carries one group entry between the client and the portal's JSON: a Guid id, company id, group
 * type, application, group name, person type and the created and updated times. The DataContract
 * attribute limits serialisation to the eight members marked DataMember, each under its Name key.
 * Objects come from the optional-argument constructor or from the serialiser's parameterless route
 * followed by the setters.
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
    /// A permission group the portal gives.
    /// </summary>
    [DataContract]
    public class AllOfDocumentGroupsCollectionPermissionsItems
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AllOfDocumentGroupsCollectionPermissionsItems" /> class.
        /// </summary>
        public AllOfDocumentGroupsCollectionPermissionsItems(Guid? id = default(Guid?), string companyId = default(string), string groupType = default(string), string application = default(string), string groupName = default(string), string personType = default(string), DateTime? created = default(DateTime?), DateTime? updated = default(DateTime?))
        {
            // Each argument defaults to null, and every one is copied straight across with no
            // check or conversion. A null argument therefore leaves its key out of later JSON.
            this.Id = id;
            this.CompanyId = companyId;
            this.GroupType = groupType;
            this.Application = application;
            this.GroupName = groupName;
            this.PersonType = personType;
            this.Created = created;
            this.Updated = updated;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public AllOfDocumentGroupsCollectionPermissionsItems()
        {
        }

        /// <summary>
        /// A null Guid is omitted from the output, and a set one goes out in hyphenated string
        /// form.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// This is an ordinary string, so its case is preserved instead of being lowered as a
        /// LowerCaseString would be.
        /// </summary>
        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        public string CompanyId { get; set; }

        [DataMember(Name = "groupType", EmitDefaultValue = false)]
        public string GroupType { get; set; }

        [DataMember(Name = "application", EmitDefaultValue = false)]
        public string Application { get; set; }

        [DataMember(Name = "groupName", EmitDefaultValue = false)]
        public string GroupName { get; set; }

        [DataMember(Name = "personType", EmitDefaultValue = false)]
        public string PersonType { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // With Formatting.Indented the JSON spans several lines. Only non-null members appear,
            // under names like "companyId".
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
