/*
 * Carries new company details to the service as a flat set of twelve string fields that
 * Newtonsoft.Json writes by their DataMember names. Every member is marked EmitDefaultValue =
 * false, so a request holds only the fields that are not null; for example, one built with just
 * name and email serializes to an object with only the keys name and email.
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
    /// New details of a registered company.
    /// </summary>
    [DataContract]
    public class UpdateCompanyRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateCompanyRequest" /> class.
        /// </summary>
        public UpdateCompanyRequest(string name = default(string), string addressLine1 = default(string), string addressLine2 = default(string), string addressLine3 = default(string), string addressLine4 = default(string), string addressLine5 = default(string), string country = default(string), string postcode = default(string), string email = default(string), string paye = default(string), string telephone = default(string), string information = default(string))
        {
            // Each argument is stored as given, and nothing is trimmed, checked or formatted, so
            // postcode, telephone and paye text reach the JSON exactly as passed.
            this.Name = name;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.AddressLine4 = addressLine4;
            this.AddressLine5 = addressLine5;
            this.Country = country;
            this.Postcode = postcode;
            this.Email = email;
            this.Paye = paye;
            this.Telephone = telephone;
            this.Information = information;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public UpdateCompanyRequest()
        {
        }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// The five address lines are separate keys, addressLine1 to addressLine5, and a null line
        /// is dropped rather than written as an empty value.
        /// </summary>
        [DataMember(Name = "addressLine1", EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }

        [DataMember(Name = "addressLine2", EmitDefaultValue = false)]
        public string AddressLine2 { get; set; }

        [DataMember(Name = "addressLine3", EmitDefaultValue = false)]
        public string AddressLine3 { get; set; }

        [DataMember(Name = "addressLine4", EmitDefaultValue = false)]
        public string AddressLine4 { get; set; }

        [DataMember(Name = "addressLine5", EmitDefaultValue = false)]
        public string AddressLine5 { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Paye is plain text like the rest, and nothing here checks its form.
        /// </summary>
        [DataMember(Name = "paye", EmitDefaultValue = false)]
        public string Paye { get; set; }

        [DataMember(Name = "telephone", EmitDefaultValue = false)]
        public string Telephone { get; set; }

        [DataMember(Name = "information", EmitDefaultValue = false)]
        public string Information { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Apart from JsonConvert.DefaultSettings when one is set, the member attributes alone
            // decide the keys and which nulls are omitted; Formatting.Indented adds line breaks
            // and indentation only.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
