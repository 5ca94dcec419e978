/*
 * Configures AutoMapper maps from a Person domain model to the employee persistence records:
 * details with tax code, loans, veteran data, cumulative and payment lists; personal dates;
 * year-to-date totals from a P45; and the work-pattern link. Most values come from class members
 * such as employment, studentLoan, isStarter and defaultWorkPattern rather than from the mapped
 * Person. These members are read inside lambdas when a mapping runs, not when the profile is
 * built. They must therefore hold the current person's values before each Map call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public partial class PersonProfile : Profile
    {
        /// <summary>
        /// All maps are registered in this constructor, so one profile instance carries the whole
        /// configuration.
        /// </summary>
        public PersonProfile()
        {
            // Each guarded destination has a Condition and a MapFrom. For the tax code, cumulative
            // and payment paths, the conditions test the first entry of Source.Employments. The
            // values, however, come from the employment member. A -1 plan type passes through as
            // short -1, and other values are cast to short. IsMember has no condition, so it is
            // always written; it is false when employment or its HasServices is null.
            CreateMap<Person, SgtblEmployeeDetails>()
                .ForPath(d => d.Pyc, opt => opt.Condition(e =>
                    e.Source.Employments != null &&
                    e.Source.Employments.Count > 0 &&
                    e.Source.Employments.First().P45 != null))
                .ForPath(d => d.Pyc, opt => opt.MapFrom(e => employment != null && employment.P45 != null
                    ? employment.P45.PreviousEmploymentTaxCode
                    : default(string)))
                .ForPath(d => d.LoanPlan, opt => opt.Condition(e => hasStudentLoan && studentLoan != null))
                .ForPath(d => d.LoanPlan,
                    opt => opt.MapFrom(e =>
                        ((int)studentLoan.PlanTypes == -1) ? (short)-1 : (short)studentLoan.PlanTypes))
                .ForPath(d => d.LoanStartDate, opt => opt.Condition(e => hasStudentLoan && studentLoan != null))
                .ForPath(d => d.LoanStartDate, opt => opt.MapFrom(e => studentLoan.StartDate))
                .ForPath(d => d.LoanEndDate, opt => opt.Condition(e => hasStudentLoan && studentLoan != null))
                .ForPath(d => d.LoanEndDate, opt => opt.MapFrom(e => studentLoan.EndDate))
                .ForPath(d => d.LoanPriority, opt => opt.Condition(e => hasStudentLoan && studentLoan != null))
                .ForPath(d => d.LoanPriority, opt => opt.MapFrom(e => studentLoan.Priority))
                .ForPath(d => d.ProtectedEarnings, opt => opt.Condition(e => hasStudentLoan && studentLoan != null))
                .ForPath(d => d.ProtectedEarnings, opt => opt.MapFrom(e => studentLoan.ProtectedEarnings))
                .ForPath(d => d.PostgradLoanStartDate, opt => opt.Condition(e => hasPostgraduateLoan && e.Source.PostGraduateLoan != null))
                .ForPath(d => d.PostgradLoanStartDate, opt => opt.MapFrom(e => e.PostGraduateLoan != null ? e.PostGraduateLoan.StartDate : default(DateTime?)))
                .ForPath(d => d.PostgradLoanEndDate, opt => opt.Condition(e => hasPostgraduateLoan && e.Source.PostGraduateLoan != null))
                .ForPath(d => d.PostgradLoanEndDate, opt => opt.MapFrom(e => e.PostGraduateLoan != null ? e.PostGraduateLoan.EndDate : default(DateTime?)))
                .ForPath(d => d.PostgradLoanPriority, opt => opt.Condition(e => hasPostgraduateLoan && e.Source.PostGraduateLoan != null))
                .ForPath(d => d.PostgradLoanPriority, opt => opt.MapFrom(e => e.PostGraduateLoan != null ? e.PostGraduateLoan.Priority : 0))
                .ForPath(d => d.PostgradProtectedEarnings, opt => opt.Condition(e => hasPostgraduateLoan && e.Source.PostGraduateLoan != null))
                .ForPath(d => d.PostgradProtectedEarnings, opt => opt.MapFrom(e => e.PostGraduateLoan != null ? e.PostGraduateLoan.ProtectedEarnings : 0))
                .ForPath(d => d.VetCivilianWorkDate, opt => opt.Condition(e => hasVeteran && e.Source.Veteran != null))
                .ForPath(d => d.VetCivilianWorkDate, opt => opt.MapFrom(e => e.Veteran != null ? e.Veteran.FirstDayOfCivilianEmployment : (DateTime?)null))
                .ForPath(d => d.SgtblEmployeeCumulative, c => c.Condition(src => src.Source.Employments != null
                    && src.Source.Employments.Any() && src.Source.Employments.First().P45 != null))
                .ForPath(d => d.SgtblEmployeeCumulative, opt => opt.MapFrom(e =>
                    employment != null && employment.P45 != null
                        ? new List<P45>() { employment.P45 }
                        : null))
                .ForPath(d => d.IsMember, opt => opt.MapFrom(e => employment != null && employment.HasServices != null && employment.HasServices.Any(s => s == ServiceType.SpSagePension)))
                .ForPath(d => d.SgtblEmployeePayment, opt => opt.Condition(src => src.Source.Employments != null
                    && src.Source.Employments.Any() && src.Source.Employments.First().Salary != null))
                .ForPath(d => d.SgtblEmployeePayment, opt => opt.MapFrom(p =>
                       employment != null
                        ? new List<Salary>() { employment.Salary }
                        : null));

            // Every date here is null when employment is null. EndDate keeps only the date part,
            // so a stored 2024-03-31 17:45 becomes midnight of that day.
            CreateMap<Person, SgtblEmployeePersonal>()
                .ForPath(d => d.StartDate, opt => opt.MapFrom(e => employment != null ? employment.StartDate : default(DateTime?)))
                .ForPath(d => d.WorkPatternStartDate, opt => opt.MapFrom(e => employment != null ? GetStartOfWorkPattern(employment.StartDate) : default(DateTime?)))
                .ForPath(d => d.EndDate, opt => opt.MapFrom(e => employment != null && employment.EndDate.HasValue ? employment.EndDate.Value.Date : default(DateTime?)));

            // Runs when the one-element P45 list from the details map is turned into cumulative
            // records, and applies to any other P45 mapping as well.
            CreateMap<P45, SgtblEmployeeCumulative>()
                .AfterMap((p45, ec) =>
                {
                    // AfterMap runs after member mapping, so these assignments override any values
                    // copied by convention; non-starters keep those values unchanged.
                    if (isStarter)
                    {
                        // Gross pay from the previous employment seeds both the total and the
                        // taxable year-to-date gross.
                        ec.TotalGrossTd = p45.P45Gross;
                        ec.TaxGrossTd = p45.P45Gross;
                        // Tax from the previous employment seeds both the total tax and the
                        // adjusted tax paid to date.
                        ec.TotalTaxTd = p45.P45Tax;
                        ec.AdjustedTaxPaidTd = p45.P45Tax;
                    }
                });

            // WorkPatternId ignores the source person and always takes defaultWorkPattern at the
            // moment of mapping.
            CreateMap<Person, SgtblEmployeeQdpattern>()
                .ForPath(d => d.WorkPatternId, opt => opt.MapFrom(p => defaultWorkPattern));
        }
    }
}
