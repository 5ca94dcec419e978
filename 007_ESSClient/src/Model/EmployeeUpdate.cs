using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A change of details an employee asked for on the portal.
    /// </summary>
    [DataContract]
    public class EmployeeUpdate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeUpdate" /> class.
        /// </summary>
        public EmployeeUpdate(Guid? id = default(Guid?), Guid? companyId = default(Guid?), Guid? employmentId = default(Guid?), string status = default(string), DateTime? created = default(DateTime?), DateTime? updated = default(DateTime?))
        {
            this.Id = id;
            this.CompanyId = companyId;
            this.EmploymentId = employmentId;
            this.Status = status;
            this.Created = created;
            this.Updated = updated;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public EmployeeUpdate()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        public Guid? CompanyId { get; set; }

        [DataMember(Name = "employmentId", EmitDefaultValue = false)]
        public Guid? EmploymentId { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
