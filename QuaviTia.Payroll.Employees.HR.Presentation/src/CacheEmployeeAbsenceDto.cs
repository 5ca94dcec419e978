/*
 * Presentation copy of an absence held in the import cache, mapped both ways with the domain
 * CacheEmployeeAbsence by its AutoMap attribute. ImportAbsenceController passes lists of it into
 * and out of its cache, import and status-update requests.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    [AutoMap(typeof(CacheEmployeeAbsence), ReverseMap = true)]
    public class CacheEmployeeAbsenceDto
    {
        public Guid Id { get; set; }

        public Guid CompanyId { get; set; }

        public Guid EmploymentId { get; set; }

        public int ExternalHrAbsenceId { get; set; }

        public string AbsenceType { get; set; }

        public bool? Paid { get; set; }

        public string RequestType { get; set; }

        public string Units { get; set; }

        /// <summary>
        /// This is a nullable float, while PayrollEmployeeAbsenceDto holds the same-named amount as
        /// double.
        /// </summary>
        public float? RequestedAmount { get; set; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public DateTime? Updated { get; set; }
        public DateTime? Created { get; set; }

        public EmployeeAbsenceStatus? Status { get; set; }
    }
}
