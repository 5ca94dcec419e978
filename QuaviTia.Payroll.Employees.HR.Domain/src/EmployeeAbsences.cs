namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;
    using System.Text.Json.Serialization;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    /// <summary>
    /// The Employee Absence Abstraction..
    /// </summary>
    public class AbsenceAction
    {
        /// <summary>
        /// The Id of the Absence
        /// </summary>
        public string AbsenceId { get; set; }

        /// <summary>
        /// indicates if the absence is actioned
        /// </summary>
        public bool IsActioned { get; set; }
    }

    /// <summary>
    /// Model to deserialize the JSON responses from the Employee API <see cref="DownloadEmployeeAbsence"/> job
    /// </summary>
    public class CacheEmployeeAbsence : IEntity
    {
        /// <summary>
        /// Id
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Company Id
        /// </summary>
        [JsonPropertyName("companyId")]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Employment Id
        /// </summary>
        [JsonPropertyName("employmentId")]
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// ExternalHrAbsenceId
        /// </summary>
        [JsonPropertyName("externalHrAbsenceId")]
        public int ExternalHrAbsenceId { get; set; }

        /// <summary>
        /// AbsenceType
        /// </summary>
        [JsonPropertyName("absenceType")]
        public string AbsenceType { get; set; }

        /// <summary>
        /// Paid
        /// </summary>
        [JsonPropertyName("paid")]
        public bool? Paid { get; set; }

        /// <summary>
        /// RequestType
        /// </summary>
        [JsonPropertyName("requestType")]
        public string RequestType { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        [JsonPropertyName("units")]
        public string Units { get; set; }

        /// <summary>
        /// RequestedAmount
        /// </summary>
        [JsonPropertyName("requestedAmount")]
        public float? RequestedAmount { get; set; }

        /// <summary>
        /// StartDate
        /// </summary>
        [JsonPropertyName("startDate")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// EndDate
        /// </summary>
        [JsonPropertyName("endDate")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Updated
        /// </summary>
        [JsonPropertyName("updated")]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Created
        /// </summary>
        [JsonPropertyName("created")]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [JsonPropertyName("status")]
        public EmployeeAbsenceStatus? Status { get; set; }
    }

    /// <summary>
    /// Domain object Model for the PayrollEmployeeAbsence table
    /// </summary>
    public class PayrollEmployeeAbsence
    {
        /// <summary>
        /// Employee forename
        /// </summary>
        public string Forename { get; set; }

        /// <summary>
        /// Employee surname
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        /// PayrollEmployeeAbsence Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Employee reference
        /// </summary>
        public int Reference { get; set; }

        /// <summary>
        /// Employee employment guid
        /// </summary>
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// External Id
        /// </summary>
        public int ExternalHrAbsenceId { get; set; }

        /// <summary>
        /// AbsenceType
        /// </summary>
        public string AbsenceType { get; set; }

        /// <summary>
        /// Paid flag
        /// </summary>
        public bool? Paid { get; set; }

        /// <summary>
        /// RequestType
        /// </summary>
        public string RequestType { get; set; }

        /// <summary>
        /// Units
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// RequestedAmount
        /// </summary>
        public double? RequestedAmount { get; set; }

        /// <summary>
        /// StartDate
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// EndDate
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Updated date
        /// </summary>
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Created date
        /// </summary>
        public DateTime? Created { get; set; }

        /// <summary>
        /// Import date
        /// </summary>
        public DateTime? Imported { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public EmployeeAbsenceStatus? Status { get; set; }

        /// <summary>
        /// IsActioned flag (True when we updated our self or global Absence)
        /// </summary>
        public bool? Actioned { get; set; }
    }
}
