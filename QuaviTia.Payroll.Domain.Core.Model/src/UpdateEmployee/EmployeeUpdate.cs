using System;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee
{
    /// <summary>
    /// Entity for updating employee's information
    /// </summary>
    public class EmployeeUpdate : IEntity
    {
        #region Members
        /// <summary>
        /// Gets the id (stormzindex).
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets the employment id (EmploymentID)
        /// </summary>
        [JsonPropertyName("employmentId")]
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// Gets the marital status.
        /// </summary>
        [JsonPropertyName("maritalStatus")]
        public MaritalStatus? MaritalStatus { get; set; }

        /// <summary>
        /// Gets the email.
        /// there's an assumption that this value has to be set
        /// </summary>
        [JsonPropertyName("email")]
        public string Email { get; set; }

        /// <summary>
        /// Gets the firstname.
        /// there's an assumption that this value has to be set
        /// </summary>
        [JsonPropertyName("firstname")]
        public string Firstname { get; set; }

        /// <summary>
        /// Gets the surname.
        /// there's an assumption that this value has to be set
        /// </summary>
        [JsonPropertyName("surname")]
        public string Surname { get; set; }

        /// <summary>
        /// Gets the address line1.
        /// </summary>
        [JsonPropertyName("addressLine1")]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Gets the address line2.
        /// </summary>
        [JsonPropertyName("addressLine2")]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Gets the address line3.
        /// </summary>
        [JsonPropertyName("addressLine3")]
        public string AddressLine3 { get; set; }

        /// <summary>
        /// Gets the address line4.
        /// </summary>
        [JsonPropertyName("addressLine4")]
        public string AddressLine4 { get; set; }

        /// <summary>
        /// Gets the postcode.
        /// </summary>
        [JsonPropertyName("postcode")]
        public string Postcode { get; set; }

        /// <summary>
        /// Gets the bank name.
        /// </summary>
        [JsonPropertyName("bankName")]
        public string BankName { get; set; }

        /// <summary>
        /// Gets the bank account name.
        /// </summary>
        [JsonPropertyName("bankAccName")]
        public string BankAccName { get; set; }

        /// <summary>
        /// Gets the bank account number.
        /// MUST BE EXACTLY 8 DIGITS
        /// </summary>
        [JsonPropertyName("bankAccNumber")]
        public string BankAccNumber { get; set; }

        /// <summary>
        /// Gets the bank account sort code.
        /// MUST BE EXACTLY 6 DIGITS
        /// </summary>
        [JsonPropertyName("bankSortCode")]
        public string BankSortCode { get; set; }

        /// <summary>
        /// Gets the telephone number.
        /// </summary>
        [JsonPropertyName("telephone")]
        public string Telephone { get; set; }

        /// <summary>
        /// Gets the mobile phone number.
        /// </summary>
        [JsonPropertyName("mobilePhone")]
        public string MobilePhone { get; set; }

        /// <summary>
        /// Gets the updated.
        /// </summary>
        [JsonPropertyName("updated")]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Gets the created.
        /// </summary>
        [JsonPropertyName("created")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        [JsonPropertyName("status")]
        public States Status { get; set; }
        #endregion
    }
}
