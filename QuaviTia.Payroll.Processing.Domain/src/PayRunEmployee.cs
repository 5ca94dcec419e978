/*
 * Holds one employee's details for a pay run, each property mapped to a camelCase JSON name
 * through JsonPropertyName. Every member is virtual, so derived types can override it, and Clone
 * returns a shallow copy.
 */
using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Processing.Domain
{
    public class PayRunEmployee : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("reference")]
        public virtual int Reference { get; set; }

        [JsonPropertyName("worksNumber")]
        public virtual string WorksNumber { get; set; }

        [JsonPropertyName("title")]
        public virtual string Title { get; set; }

        [JsonPropertyName("forename")]
        public virtual string Forename { get; set; }

        [JsonPropertyName("initials")]
        public virtual string Initials { get; set; }

        [JsonPropertyName("surname")]
        public virtual string Surname { get; set; }

        /// <summary>
        /// Nullable, so an unknown date of birth serializes as JSON null instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonPropertyName("dateOfBirth")]
        public virtual DateTime? DateOfBirth { get; set; }

        [JsonPropertyName("niNumber")]
        public virtual string NiNumber { get; set; }

        [JsonPropertyName("niCategory")]
        public virtual NiCategory NiCategory { get; set; }

        [JsonPropertyName("lastUpdated")]
        public virtual DateTime? LastUpdated { get; set; }

        /// <summary>
        /// Start and end dates may both be null, and nothing here checks that StartDate comes
        /// before EndDate.
        /// </summary>
        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }

        [JsonPropertyName("paymentFrequency")]
        public virtual EmployeePaymentPeriod PaymentFrequency { get; set; }

        [JsonPropertyName("isOnHold")]
        public virtual bool IsOnHold { get; set; }

        [JsonPropertyName("sensitivity")]
        public virtual int? Sensitivity { get; set; }

        /// <summary>
        /// Three states: null stays distinct from false when read or written.
        /// </summary>
        [JsonPropertyName("upload")]
        public virtual bool? Upload { get; set; }

        /// <summary>
        /// MemberwiseClone copies field by field, so reference-typed properties are shared with the
        /// original. The as cast always succeeds because the copy keeps the source's runtime type.
        /// </summary>
        public PayRunEmployee Clone() => this.MemberwiseClone() as PayRunEmployee;
    }
}
