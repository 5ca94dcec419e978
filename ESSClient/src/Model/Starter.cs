/*
 * Carries one starter form between the client and the service as a plain data object that
 * Newtonsoft.Json reads and writes through its DataContract attributes: only members marked
 * DataMember take part, each under the JSON key its Name gives. The long constructor stores each
 * argument in the matching property, while the parameterless one leaves every property null for
 * the serializer to fill. No property checks or converts its value, so whatever the caller sets is
 * what ToJson writes. Every member is marked EmitDefaultValue = false, so a property that is still
 * null is left out of the JSON altogether.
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
    /// A starter form an employee filled in on the portal. Coded values travel as their text.
    /// </summary>
    [DataContract]
    public class Starter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Starter" /> class.
        /// </summary>
        public Starter(Guid? id = default(Guid?), DateTime? created = default(DateTime?), DateTime? updated = default(DateTime?), string title = default(string), string firstname = default(string), string surname = default(string), string address1 = default(string), string address2 = default(string), string address3 = default(string), string address4 = default(string), string address5 = default(string), string postcode = default(string), string telephoneNumber = default(string), DateTime? dateOfBirth = default(DateTime?), DateTime? employmentStartDate = default(DateTime?), DateTime? dateLeftPrevEmp = default(DateTime?), string email = default(string), string payMethod = default(string), string payFrequency = default(string), List<string> awaitingServices = default(List<string>), string starterStatus = default(string), string rejectReason = default(string), string formProvided = default(string), string startingDeclaration = default(string), string prevTaxDistRef = default(string), string taxCode = default(string), bool? w1M1 = default(bool?), string contSlDed = default(string), string contPglDed = default(string), string niNumber = default(string), string niCategory = default(string), string maritalStatus = default(string), string gender = default(string), RateOfPay rateOfPay = default(RateOfPay), ContractedHours contractedHours = default(ContractedHours), string director = default(string), DateTime? dateDirectorshipBegan = default(DateTime?), List<Bank> bank = default(List<Bank>), DateTime? catVDate = default(DateTime?))
        {
            // These are assignments only: nothing is validated or defaulted, so a call that names
            // just id and surname gives a Starter whose other 37 properties stay null and are
            // omitted from JSON.
            this.Id = id;
            this.Created = created;
            this.Updated = updated;
            this.Title = title;
            this.Firstname = firstname;
            this.Surname = surname;
            this.Address1 = address1;
            this.Address2 = address2;
            this.Address3 = address3;
            this.Address4 = address4;
            this.Address5 = address5;
            this.Postcode = postcode;
            this.TelephoneNumber = telephoneNumber;
            this.DateOfBirth = dateOfBirth;
            this.EmploymentStartDate = employmentStartDate;
            this.DateLeftPrevEmp = dateLeftPrevEmp;
            this.Email = email;
            this.PayMethod = payMethod;
            this.PayFrequency = payFrequency;
            // The list is kept by reference, not copied, so adding to the caller's list afterwards
            // also changes AwaitingServices here.
            this.AwaitingServices = awaitingServices;
            this.StarterStatus = starterStatus;
            this.RejectReason = rejectReason;
            this.FormProvided = formProvided;
            this.StartingDeclaration = startingDeclaration;
            this.PrevTaxDistRef = prevTaxDistRef;
            this.TaxCode = taxCode;
            this.W1M1 = w1M1;
            this.ContSlDed = contSlDed;
            this.ContPglDed = contPglDed;
            this.NiNumber = niNumber;
            this.NiCategory = niCategory;
            this.MaritalStatus = maritalStatus;
            this.Gender = gender;
            this.RateOfPay = rateOfPay;
            this.ContractedHours = contractedHours;
            this.Director = director;
            this.DateDirectorshipBegan = dateDirectorshipBegan;
            this.Bank = bank;
            this.CatVDate = catVDate;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Starter()
        {
        }

        /// <summary>
        /// Newtonsoft writes a Guid as its standard string form and parses a JSON string in that
        /// form back into the Guid.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Dates use Newtonsoft's default ISO 8601 text, and the DateTime Kind decides the suffix:
        /// a Utc value ends in Z, a Local value carries its offset, and an Unspecified value has
        /// neither.
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        [DataMember(Name = "firstname", EmitDefaultValue = false)]
        public string Firstname { get; set; }

        [DataMember(Name = "surname", EmitDefaultValue = false)]
        public string Surname { get; set; }

        [DataMember(Name = "address1", EmitDefaultValue = false)]
        public string Address1 { get; set; }

        [DataMember(Name = "address2", EmitDefaultValue = false)]
        public string Address2 { get; set; }

        [DataMember(Name = "address3", EmitDefaultValue = false)]
        public string Address3 { get; set; }

        [DataMember(Name = "address4", EmitDefaultValue = false)]
        public string Address4 { get; set; }

        [DataMember(Name = "address5", EmitDefaultValue = false)]
        public string Address5 { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "telephoneNumber", EmitDefaultValue = false)]
        public string TelephoneNumber { get; set; }

        /// <summary>
        /// Date-only facts such as this are still full DateTime values, so a time of day is written
        /// too; for example, midnight appears as T00:00:00 after the date.
        /// </summary>
        [DataMember(Name = "dateOfBirth", EmitDefaultValue = false)]
        public DateTime? DateOfBirth { get; set; }

        [DataMember(Name = "employmentStartDate", EmitDefaultValue = false)]
        public DateTime? EmploymentStartDate { get; set; }

        [DataMember(Name = "dateLeftPrevEmp", EmitDefaultValue = false)]
        public DateTime? DateLeftPrevEmp { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "payMethod", EmitDefaultValue = false)]
        public string PayMethod { get; set; }

        [DataMember(Name = "payFrequency", EmitDefaultValue = false)]
        public string PayFrequency { get; set; }

        /// <summary>
        /// Entries are free text, not an enum, so any string passes. A null list is omitted, while
        /// an empty list is not null and is written as [].
        /// </summary>
        [DataMember(Name = "awaitingServices", EmitDefaultValue = false)]
        public List<string> AwaitingServices { get; set; }

        [DataMember(Name = "starterStatus", EmitDefaultValue = false)]
        public string StarterStatus { get; set; }

        [DataMember(Name = "rejectReason", EmitDefaultValue = false)]
        public string RejectReason { get; set; }

        [DataMember(Name = "formProvided", EmitDefaultValue = false)]
        public string FormProvided { get; set; }

        [DataMember(Name = "startingDeclaration", EmitDefaultValue = false)]
        public string StartingDeclaration { get; set; }

        [DataMember(Name = "prevTaxDistRef", EmitDefaultValue = false)]
        public string PrevTaxDistRef { get; set; }

        [DataMember(Name = "taxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }

        /// <summary>
        /// This has three states: null leaves the key out, but false is still written, because for
        /// bool? the default that EmitDefaultValue = false drops is null, not false.
        /// </summary>
        [DataMember(Name = "w1M1", EmitDefaultValue = false)]
        public bool? W1M1 { get; set; }

        [DataMember(Name = "contSlDed", EmitDefaultValue = false)]
        public string ContSlDed { get; set; }

        [DataMember(Name = "contPglDed", EmitDefaultValue = false)]
        public string ContPglDed { get; set; }

        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        [DataMember(Name = "niCategory", EmitDefaultValue = false)]
        public string NiCategory { get; set; }

        [DataMember(Name = "maritalStatus", EmitDefaultValue = false)]
        public string MaritalStatus { get; set; }

        [DataMember(Name = "gender", EmitDefaultValue = false)]
        public string Gender { get; set; }

        /// <summary>
        /// The nested object is written with RateOfPay's own DataMember names. A RateOfPay whose
        /// RatePeriod and Rate are both null is not null itself, so it is written as {} rather than
        /// left out.
        /// </summary>
        [DataMember(Name = "rateOfPay", EmitDefaultValue = false)]
        public RateOfPay RateOfPay { get; set; }

        [DataMember(Name = "contractedHours", EmitDefaultValue = false)]
        public ContractedHours ContractedHours { get; set; }

        [DataMember(Name = "director", EmitDefaultValue = false)]
        public string Director { get; set; }

        [DataMember(Name = "dateDirectorshipBegan", EmitDefaultValue = false)]
        public DateTime? DateDirectorshipBegan { get; set; }

        /// <summary>
        /// The key is singular but the value is a list, so the JSON holds an array here, as in
        /// "bank": [ { ... } ], and a lone object under this key fails to read into it.
        /// </summary>
        [DataMember(Name = "bank", EmitDefaultValue = false)]
        public List<Bank> Bank { get; set; }

        [DataMember(Name = "catVDate", EmitDefaultValue = false)]
        public DateTime? CatVDate { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // No settings are passed, so apart from JsonConvert.DefaultSettings when one is set,
            // the member attributes alone decide the key names and which nulls are dropped;
            // Formatting.Indented only adds line breaks and indentation.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
