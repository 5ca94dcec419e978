/*
 * Holds one change to an employee's details in the shape of the portal's JSON. The constructor
 * fills only the ids, Status and the two timestamps; the details themselves (name, e-mail,
 * address, bank, phone and marital status) have setters only, so Json.NET fills them when reading,
 * and code building one must set them one by one. Every member is nullable text, a Guid or a date,
 * and ToJson leaves out the null ones.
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
    /// A change of details an employee asked for on the portal: the details as the employee entered them
    /// (marital status as its name, e.g. Married).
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

        /// <summary>
        /// Status is plain text, not an enum as in EmployeeAbsence, so no converter checks it and
        /// any value the portal sends is kept as it is.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Plain text as well, unlike CreateEmploymentRequest.MaritalStatus; a value read here is
        /// not converted to MaritalStatusEnum and need not match that enum's upper-case names.
        /// </summary>
        [DataMember(Name = "maritalStatus", EmitDefaultValue = false)]
        public string MaritalStatus { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "firstname", EmitDefaultValue = false)]
        public string Firstname { get; set; }

        [DataMember(Name = "surname", EmitDefaultValue = false)]
        public string Surname { get; set; }

        [DataMember(Name = "addressLine1", EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }

        [DataMember(Name = "addressLine2", EmitDefaultValue = false)]
        public string AddressLine2 { get; set; }

        [DataMember(Name = "addressLine3", EmitDefaultValue = false)]
        public string AddressLine3 { get; set; }

        /// <summary>
        /// There are four address lines here, while CreateEmploymentRequest has five.
        /// </summary>
        [DataMember(Name = "addressLine4", EmitDefaultValue = false)]
        public string AddressLine4 { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "bankName", EmitDefaultValue = false)]
        public string BankName { get; set; }

        /// <summary>
        /// The JSON names here are bankAccName and bankAccNumber, not the bankAccountName and
        /// bankAccountNumber used by CreateEmploymentRequest, so the same values travel under
        /// different keys in the two models.
        /// </summary>
        [DataMember(Name = "bankAccName", EmitDefaultValue = false)]
        public string BankAccName { get; set; }

        [DataMember(Name = "bankAccNumber", EmitDefaultValue = false)]
        public string BankAccNumber { get; set; }

        [DataMember(Name = "bankSortCode", EmitDefaultValue = false)]
        public string BankSortCode { get; set; }

        [DataMember(Name = "telephone", EmitDefaultValue = false)]
        public string Telephone { get; set; }

        [DataMember(Name = "mobilePhone", EmitDefaultValue = false)]
        public string MobilePhone { get; set; }

        /// <summary>
        /// Created and Updated are DateTime?; null leaves them out, and ToJson writes set values in
        /// ISO 8601 form.
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Writes only the set members, indented, each under its DataMember name.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
