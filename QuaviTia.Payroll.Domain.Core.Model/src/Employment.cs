/*
 * Holds one employment of a person: identifiers, dates, tax code and basis, and payment setup. It
 * also links to salary, pensions, department, cost centre, starter checklist, P45 and tax code
 * history. Validation comes from the data-annotation attributes when a validator is run. Clone
 * copies the object shallowly, so the copy shares every linked object and collection with the
 * source.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable enable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Employment : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// MaxLength counts characters, so a 51-character works number fails while null passes.
        /// </summary>
        [MaxLength(50)]
        [JsonPropertyName("worksNumber")]
        public virtual string? WorksNumber { get; set; }

        [JsonPropertyName("jobTitle")]
        public virtual string? JobTitle { get; set; }

        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }

        [JsonPropertyName("status")]
        public virtual string? Status { get; set; }

        /// <summary>
        /// Accepts upper-case tax codes such as "1257L", "K475", "BR", "0T", "NT" or "D0".
        /// Lower-case "1257l" does not match, and null or empty values pass.
        /// </summary>
        [RegularExpression(@"^([1-9][0-9]{0,5}[LMNPTY])|(BR)|(0T)|(NT)|(D[0-8])|([K][1-9][0-9]{0,5})$", ErrorMessage = "The field Tax Code contains invalid characters.")]
        [JsonPropertyName("tax")]
        public virtual string? Tax { get; set; }

        [JsonPropertyName("isCurrent")]
        public virtual bool IsCurrent { get; set; }

        [JsonPropertyName("isOnHold")]
        public virtual bool IsOnHold { get; set; }

        /// <summary>
        /// Range accepts 0 to 9 inclusive; null passes because RangeAttribute skips null.
        /// </summary>
        [Range(0, 9)]
        [JsonPropertyName("sensitivity")]
        public virtual short? Sensitivity { get; set; }

        [JsonPropertyName("week1Basis")]
        public virtual bool Week1Basis { get; set; }

        [JsonPropertyName("paymentMethod")]
        public virtual EmployeePaymentMethod? PaymentMethod { get; set; }

        [JsonPropertyName("paymentFrequency")]
        public virtual EmployeePaymentPeriod? PaymentFrequency { get; set; }

        [JsonPropertyName("salary")]
        public virtual Salary? Salary { get; set; }

        /// <summary>
        /// Both attributes apply. The pattern allows 1 to 60 characters, but MaxLength rejects
        /// anything over 35, so the usable length is 1 to 35. An empty string passes both.
        /// </summary>
        [MaxLength(35)]
        [RegularExpression("^[A-Za-z0-9 \\.,\\-\\(\\)/=!\"%&\\*;<>'\\+:\\?]{1,60}$", ErrorMessage = "The field RTI ID is invalid.")]
        [JsonPropertyName("rtiID")]
        public virtual string? RtiId { get; set; }

        [JsonPropertyName("assessedMinimumWage")]
        public virtual bool AssessedMinimumWage { get; set; }

        [JsonPropertyName("rightToWork")]
        public virtual RightToWorkConfirmStatus? RightToWork { get; set; }

        [JsonPropertyName("welfareToWork")]
        public virtual bool? WelfareToWork { get; set; }

        [JsonPropertyName("pensions")]
        public virtual Pension[]? Pensions { get; set; }

        [JsonPropertyName("department")]
        public virtual Department? Department { get; set; }

        [JsonPropertyName("costcentre")]
        public virtual CostCentre? CostCentre { get; set; }

        [JsonPropertyName("startingWorkForm")]
        public virtual StartingWorkForm StartingWorkForm { get; set; }

        [JsonPropertyName("directorshipStartDate")]
        public virtual DateTime? DirectorshipStartDate { get; set; }

        [JsonPropertyName("directorStatus")]
        public virtual DirectorStatus DirectorStatus { get; set; }

        [JsonPropertyName("hasServices")]
        public virtual ICollection<ServiceType>? HasServices { get; set; }

        [JsonPropertyName("starterChecklist")]
        public virtual StarterChecklist? StarterChecklist { get; set; }

        [JsonPropertyName("p45")]
        public virtual P45? P45 { get; set; }

        [JsonPropertyName("taxCodeHistory")]
        public virtual ICollection<TaxCodeHistory>? TaxCodeHistory { get; set; }

        /// <summary>
        /// MemberwiseClone copies fields one level deep. Dates and flags become independent, but
        /// Salary, Pensions, Department, CostCentre, StarterChecklist, P45 and the collections stay
        /// the same instances, so editing them through the clone changes the source too.
        /// </summary>
        public Employment Clone()
        {
            return MemberwiseClone() as Employment;
        }
    }
}
