/*
 * Presentation copy of a payroll employee absence, mapped both ways with the domain
 * PayrollEmployeeAbsence; AbsenceNotificationController.GetAsync returns lists of it. Besides the
 * cached-absence fields it adds the person's names and reference, an Imported time and an Actioned
 * flag. It holds RequestedAmount as double rather than float.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    [AutoMap(typeof(PayrollEmployeeAbsence), ReverseMap = true)]
    public class PayrollEmployeeAbsenceDto
    {
        public string Forename { get; set; }

        public string Surname { get; set; }

        public Guid Id { get; set; }

        public int Reference { get; set; }
        public Guid EmploymentId { get; set; }

        public int ExternalHrAbsenceId { get; set; }

        public string AbsenceType { get; set; }

        public bool? Paid { get; set; }

        public string RequestType { get; set; }

        public string Units { get; set; }

        public double? RequestedAmount { get; set; }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public DateTime? Updated { get; set; }
        public DateTime? Created { get; set; }
        public DateTime? Imported { get; set; }

        public EmployeeAbsenceStatus? Status { get; set; }

        public bool? Actioned { get; set; }
    }
}
