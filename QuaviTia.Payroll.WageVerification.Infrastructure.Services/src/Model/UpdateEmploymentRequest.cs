/*
 * Carries new details of an employment for an update call. It has the fields of
 * CreateEmploymentRequest without Id, plus IsEmailEnabled, and the constructor copies all
 * twenty-one optional arguments into properties with no checks, leaving any not passed null. Its
 * pay frequency enum is its own type, with the same five members in the same order as the others.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// New details of an employment.
    /// </summary>
    public class UpdateEmploymentRequest
    {
        /// <summary>
        /// How often the employee is paid; read from the payroll's payment period by name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PayFrequencyEnum
        {
            /// <summary>
            /// Each request nests its own enum, so a value from CreateEmploymentRequest needs
            /// converting. A cast by number works while the orders match (Monthly is 3 in each), or
            /// the member name can go through ToEnum. Through the converter, Monthly goes out as
            /// "MONTHLY".
            /// </summary>
            [EnumMember(Value = "WEEKLY")] Weekly,
            [EnumMember(Value = "FORTNIGHTLY")] Fortnightly,
            [EnumMember(Value = "FOUR_WEEKLY")] FourWeekly,
            [EnumMember(Value = "MONTHLY")] Monthly,
            [EnumMember(Value = "ANNUALLY")] Annually
        }

        /// <summary>
        /// The parameter order differs from CreateEmploymentRequest: id is gone and isEmailEnabled
        /// sits between email and payFrequency. Arguments copied positionally from a create call
        /// therefore land in the wrong parameters, and the leading strings shift into one another
        /// and still compile; name them.
        /// </summary>
        public UpdateEmploymentRequest(
            string firstName = default(string),
            string surname = default(string),
            string rtiPayrollId = default(string),
            string reference = default(string),
            string niNumber = default(string),
            string email = default(string),
            bool? isEmailEnabled = default(bool?),
            PayFrequencyEnum? payFrequency = default(PayFrequencyEnum?),
            bool? director = default(bool?),
            string deptRef = default(string),
            string deptName = default(string),
            string costCentreRef = default(string),
            string costCentreName = default(string),
            DateTime? employmentStartDate = default(DateTime?),
            DateTime? employmentEndDate = default(DateTime?),
            string worksNumber = default(string),
            DateTime? dateOfBirth = default(DateTime?),
            string telephone = default(string),
            string country = default(string),
            bool? wvOptOut = default(bool?),
            string postcode = default(string))
        {
            FirstName = firstName;
            Surname = surname;
            RtiPayrollId = rtiPayrollId;
            Reference = reference;
            NiNumber = niNumber;
            Email = email;
            // Three states: null when not passed, otherwise true or false as set.
            IsEmailEnabled = isEmailEnabled;
            PayFrequency = payFrequency;
            Director = director;
            DeptRef = deptRef;
            DeptName = deptName;
            CostCentreRef = costCentreRef;
            CostCentreName = costCentreName;
            EmploymentStartDate = employmentStartDate;
            EmploymentEndDate = employmentEndDate;
            WorksNumber = worksNumber;
            DateOfBirth = dateOfBirth;
            Telephone = telephone;
            Country = country;
            // A nullable bool like Director, so false must be passed to send false; leaving it out
            // gives null.
            WvOptOut = wvOptOut;
            Postcode = postcode;
        }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string RtiPayrollId { get; set; }

        public string Reference { get; set; }

        public string NiNumber { get; set; }

        public string Email { get; set; }

        public bool? IsEmailEnabled { get; set; }

        public PayFrequencyEnum? PayFrequency { get; set; }

        public bool? Director { get; set; }

        public string DeptRef { get; set; }

        public string DeptName { get; set; }

        public string CostCentreRef { get; set; }

        public string CostCentreName { get; set; }

        public DateTime? EmploymentStartDate { get; set; }

        public DateTime? EmploymentEndDate { get; set; }

        public string WorksNumber { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string Telephone { get; set; }

        public string Country { get; set; }

        public bool? WvOptOut { get; set; }

        public string Postcode { get; set; }
    }
}
