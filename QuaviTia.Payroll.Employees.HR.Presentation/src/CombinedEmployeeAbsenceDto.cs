/*
 * Pairs a cached absence DTO with a payroll person DTO and a FluentValidation result.
 * ImportAbsenceController.Get returns a list of these.
 */
using AutoMapper;
using FluentValidation.Results;
using QuaviTia.Payroll.Application;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.Persistence;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    [AutoMap(typeof(CombinedEmployeeAbsence), ReverseMap = true)]
    public class CombinedEmployeeAbsenceDto
    {
        public CacheEmployeeAbsenceDto CacheEmployeeAbsence { get; set; }
        public PersonDto PayrollEmployee { get; set; }
        public ValidationResult ValidationResults { get; set; }
    }
}
