/*
 * Holds one employee record as a plain data object whose properties map one-to-one onto the JSON
 * field names given in the DataMember attributes. The full constructor copies each argument into
 * its property, while the empty constructor lets a serialiser build the object and fill the
 * properties afterwards. Three nested enums fix the text values allowed for pay frequency, marital
 * status and services, and ToJson writes the object out through Newtonsoft.Json. Every property is
 * nullable, so a field the JSON leaves out stays null rather than taking an invented default.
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
    /// An employee as a company has registered them on the portal, with the portal services they use.
    /// </summary>
    [DataContract]
    public class Employment
    {
        /// <summary>
        /// StringEnumConverter makes these values travel as text, and the EnumMember value is the
        /// exact string used, so JSON carries "EVERY_2_WEEK" rather than 3.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PayFrequencyEnum
        {
            /// <summary>
            /// Numbering starts at 1, so the zero a non-nullable field of this type would default
            /// to matches no member; the PayFrequency property is nullable, which leaves an absent
            /// value null instead.
            /// </summary>
            [EnumMember(Value = "NOTASSIGNED")]
            NOTASSIGNED = 1,

            [EnumMember(Value = "WEEKLY")]
            WEEKLY = 2,

            [EnumMember(Value = "EVERY_2_WEEK")]
            EVERY_2_WEEK = 3,

            [EnumMember(Value = "EVERY_4_WEEK")]
            EVERY_4_WEEK = 4,

            [EnumMember(Value = "MONTHLY")]
            MONTHLY = 5,

            [EnumMember(Value = "ANNUALLY")]
            ANNUALLY = 6,

            /// <summary>
            /// These PascalCase names are aliases: Weekly and WEEKLY are the same value, so Weekly
            /// == WEEKLY is true, and a switch that lists both as cases fails to compile over the
            /// repeated label.
            /// </summary>
            Weekly = WEEKLY,

            Fortnightly = EVERY_2_WEEK,

            FourWeekly = EVERY_4_WEEK,

            Monthly = MONTHLY,

            Annually = ANNUALLY
        }

        /// <summary>
        /// Same wire rule as PayFrequencyEnum: the text in each EnumMember is what is read and
        /// written.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum MaritalStatusEnum
        {
            [EnumMember(Value = "SINGLE")]
            SINGLE = 1,

            [EnumMember(Value = "MARRIED")]
            MARRIED = 2,

            [EnumMember(Value = "DIVORCED")]
            DIVORCED = 3,

            [EnumMember(Value = "WIDOWED")]
            WIDOWED = 4,

            [EnumMember(Value = "SEPARATED")]
            SEPARATED = 5,

            /// <summary>
            /// UNKNOWN is the only member here without a PascalCase alias, so code that otherwise
            /// uses the aliases must still refer to it by this name.
            /// </summary>
            [EnumMember(Value = "UNKNOWN")]
            UNKNOWN = 6,

            [EnumMember(Value = "OTHER")]
            OTHER = 7,

            Single = SINGLE,

            Married = MARRIED,

            Divorced = DIVORCED,

            Widowed = WIDOWED,

            Separated = SEPARATED,

            Other = OTHER
        }

        /// <summary>
        /// Each wire string here equals the member's own name, case included, such as
        /// "WorkplaceView" and "P11d", and there are no aliases; Services holds a list of these, so
        /// one employment can carry several at once.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServicesEnum
        {
            [EnumMember(Value = "WorkplaceView")]
            WorkplaceView = 1,

            [EnumMember(Value = "WorkplaceViewWithPayroll")]
            WorkplaceViewWithPayroll = 2,

            [EnumMember(Value = "MyDetails")]
            MyDetails = 3,

            [EnumMember(Value = "Payslips")]
            Payslips = 4,

            [EnumMember(Value = "P11d")]
            P11d = 5,

            [EnumMember(Value = "SERVICE5")]
            SERVICE5 = 6,

            [EnumMember(Value = "CONTRACTOR")]
            CONTRACTOR = 7,

            [EnumMember(Value = "CONTRACTOR_UMBRELLA")]
            CONTRACTOR_UMBRELLA = 8,

            [EnumMember(Value = "INCOME")]
            INCOME = 9,

            [EnumMember(Value = "P60")]
            P60 = 10,

            [EnumMember(Value = "UTILITY")]
            UTILITY = 11
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Employment" /> class.
        /// </summary>
        public Employment(string id = default(string), string firstname = default(string), string surname = default(string), string rtiPayrollId = default(string), string reference = default(string), string niNumber = default(string), string email = default(string), List<ServicesEnum> services = default(List<ServicesEnum>), PayFrequencyEnum? payFrequency = default(PayFrequencyEnum?), bool? director = default(bool?), string deptRef = default(string), string deptName = default(string), string costCentreRef = default(string), string costCentreName = default(string), DateTime? empStartDate = default(DateTime?), DateTime? empEndDate = default(DateTime?), string worksNumber = default(string), DateTime? dateOfBirth = default(DateTime?), string telephone = default(string), string country = default(string), bool? wvOptOut = default(bool?), string postcode = default(string), string addressLine1 = default(string), string addressLine2 = default(string), string addressLine3 = default(string), string addressLine4 = default(string), string addressLine5 = default(string), string bankName = default(string), string bankAccountName = default(string), string bankAccountNumber = default(string), string bankSortCode = default(string), string mobilePhone = default(string), MaritalStatusEnum? maritalStatus = default(MaritalStatusEnum?))
        {
            // Each argument lands in its matching property; where names differ, as empStartDate to
            // EmploymentStartDate, the JSON still uses the parameter's spelling through the
            // DataMember names. Every parameter defaults to null, so new Employment(id: "x")
            // leaves all other fields null and they drop out of ToJson.
            this.Id = id;
            this.Firstname = firstname;
            this.Surname = surname;
            this.RtiPayrollId = rtiPayrollId;
            this.Reference = reference;
            this.NiNumber = niNumber;
            this.Email = email;
            this.Services = services;
            this.PayFrequency = payFrequency;
            this.Director = director;
            this.DeptRef = deptRef;
            this.DeptName = deptName;
            this.CostCentreRef = costCentreRef;
            this.CostCentreName = costCentreName;
            this.EmploymentStartDate = empStartDate;
            this.EmploymentEndDate = empEndDate;
            this.WorksNumber = worksNumber;
            this.DateOfBirth = dateOfBirth;
            this.Telephone = telephone;
            this.Country = country;
            this.WvOptOut = wvOptOut;
            this.Postcode = postcode;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.AddressLine4 = addressLine4;
            this.AddressLine5 = addressLine5;
            this.BankName = bankName;
            this.BankAccName = bankAccountName;
            this.BankAccNumber = bankAccountNumber;
            this.BankSortCode = bankSortCode;
            this.MobilePhone = mobilePhone;
            // MaritalStatus is the last of thirty-three parameters, so a positional call must
            // supply all thirty-two before it; named arguments avoid that.
            this.MaritalStatus = maritalStatus;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Employment()
        {
        }

        /// <summary>
        /// EmitDefaultValue = false on every member means a null property is left out of the JSON
        /// entirely instead of being written as null; the C# name can change, but the Name here is
        /// what the JSON uses.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "firstname", EmitDefaultValue = false)]
        public string Firstname { get; set; }

        [DataMember(Name = "surname", EmitDefaultValue = false)]
        public string Surname { get; set; }

        [DataMember(Name = "rtiPayrollId", EmitDefaultValue = false)]
        public string RtiPayrollId { get; set; }

        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// A null list is omitted from the output, but an empty list is not the default value and
        /// is written as [].
        /// </summary>
        [DataMember(Name = "services", EmitDefaultValue = false)]
        public List<ServicesEnum> Services { get; set; }

        [DataMember(Name = "payFrequency", EmitDefaultValue = false)]
        public PayFrequencyEnum? PayFrequency { get; set; }

        /// <summary>
        /// Because the type is bool?, its default is null rather than false: Director = false is
        /// still written as "director": false, and only null is dropped; the same holds for
        /// WvOptOut.
        /// </summary>
        [DataMember(Name = "director", EmitDefaultValue = false)]
        public bool? Director { get; set; }

        [DataMember(Name = "deptRef", EmitDefaultValue = false)]
        public string DeptRef { get; set; }

        [DataMember(Name = "deptName", EmitDefaultValue = false)]
        public string DeptName { get; set; }

        [DataMember(Name = "costCentreRef", EmitDefaultValue = false)]
        public string CostCentreRef { get; set; }

        [DataMember(Name = "costCentreName", EmitDefaultValue = false)]
        public string CostCentreName { get; set; }

        /// <summary>
        /// Serialisation follows the attribute, so this property is read and written as
        /// "empStartDate" whatever the C# name is.
        /// </summary>
        [DataMember(Name = "empStartDate", EmitDefaultValue = false)]
        public DateTime? EmploymentStartDate { get; set; }

        [DataMember(Name = "empEndDate", EmitDefaultValue = false)]
        public DateTime? EmploymentEndDate { get; set; }

        [DataMember(Name = "worksNumber", EmitDefaultValue = false)]
        public string WorksNumber { get; set; }

        [DataMember(Name = "dateOfBirth", EmitDefaultValue = false)]
        public DateTime? DateOfBirth { get; set; }

        [DataMember(Name = "telephone", EmitDefaultValue = false)]
        public string Telephone { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "wvOptOut", EmitDefaultValue = false)]
        public bool? WvOptOut { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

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

        [DataMember(Name = "bankName", EmitDefaultValue = false)]
        public string BankName { get; set; }

        /// <summary>
        /// Same split as EmploymentStartDate: the property is BankAccName, but the field and the
        /// constructor parameter are bankAccountName.
        /// </summary>
        [DataMember(Name = "bankAccountName", EmitDefaultValue = false)]
        public string BankAccName { get; set; }

        [DataMember(Name = "bankAccountNumber", EmitDefaultValue = false)]
        public string BankAccNumber { get; set; }

        [DataMember(Name = "bankSortCode", EmitDefaultValue = false)]
        public string BankSortCode { get; set; }

        [DataMember(Name = "mobilePhone", EmitDefaultValue = false)]
        public string MobilePhone { get; set; }

        [DataMember(Name = "maritalStatus", EmitDefaultValue = false)]
        public MaritalStatusEnum? MaritalStatus { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Newtonsoft.Json honours the DataContract and DataMember attributes, so the output
            // uses the names above, omits nulls and writes enums as their EnumMember text;
            // indented formatting spreads it over several lines.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
