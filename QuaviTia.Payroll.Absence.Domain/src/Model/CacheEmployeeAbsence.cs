/*
 * Holds one cached employee absence, keyed by a Guid Id and handled by
 * ICacheEmployeeAbsenceRepository. Every property carries a JsonPropertyName attribute, so
 * System.Text.Json reads and writes it under the given camel-case key rather than the property
 * name. Nullable fields let an absence leave its payment, amount, dates or status unset.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Model.Enums;
using System;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Absence.Domain.Model {
    public class CacheEmployeeAbsence : IEntity {

        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        [JsonPropertyName("companyId")]
        public Guid CompanyId { get; set; }

        [JsonPropertyName("employmentId")]
        public Guid EmploymentId { get; set; }

        [JsonPropertyName("externalHrAbsenceId")]
        public int ExternalHrAbsenceId { get; set; }

        [JsonPropertyName("absenceType")]
        public string AbsenceType { get; set; }

        [JsonPropertyName("paid")]
        public bool? Paid { get; set; }

        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }

        [JsonPropertyName("units")]
        public string Units { get; set; }

        /// <summary>
        /// This is single precision, while PayrollEmployeeAbsence holds the amount as double.
        /// Copying into it widens implicitly, but copying back needs an explicit cast that can lose
        /// precision.
        /// </summary>
        [JsonPropertyName("requestedAmount")]
        public float? RequestedAmount { get; set; }

        [JsonPropertyName("startDate")]
        public DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public DateTime? EndDate { get; set; }

        [JsonPropertyName("updated")]
        public DateTime? Updated { get; set; }

        [JsonPropertyName("created")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Null means no status. A non-null 0 would match no member, because the enum starts at 1.
        /// </summary>
        [JsonPropertyName("status")]
        public EmployeeAbsenceStatus? Status { get; set; }
    }
}
