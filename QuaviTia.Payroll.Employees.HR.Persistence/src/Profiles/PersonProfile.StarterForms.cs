/*
 * Configures AutoMapper maps between the payroll domain model (person, P45, salary) and the
 * persistence tables. Most person values come from the first employment: sensitivity from director
 * status or the stored sensitivity, the starter checklist statement, and previous-employment
 * details from the P45, each written only when its starting form matches. Before-map hooks store
 * per-mapping values in constructor locals captured by the lambdas, so every map configured here
 * shares those variables for the lifetime of the profile.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AutoMapper;

    public partial class PersonProfile : Profile
    {
        #region Constructors

        /// <summary>
        ///     Initialises a new instance of the <see cref="PersonProfile"/> class.
        /// </summary>
        public PersonProfile()
        {
            // Captured by the before-map lambdas below; cv is filled when mapping details to a
            // person, the others when mapping a person to details.
            SgtblEmployeeCumulative cv = null;
            bool isStarter = false;
            Employment employment = null;
            bool hasStudentLoan = false;
            bool hasPostgraduateLoan = false;
            bool hasVeteran = false;
            StudentLoan studentLoan = null;

            #region Person Employment Sensitivity

            CreateMap<Person, SgtblEmployeePersonal>()
                .ForPath(p => p.Sensitivity, opt =>
                {
                    // Guards the First() calls in MapFrom, which would throw on an empty list.
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0);
                    // Starters get a derived value: a first-employment DirectorStatus of 2 gives 9
                    // and a DirectorStatus of 0 gives 0; non-starters (StarterId empty) keep the
                    // stored sensitivity, null included.
                    opt.MapFrom(e => e.StarterId != Guid.Empty
                        ? (short?)(e.Employments.First().DirectorStatus != 0 ? (short)9 : (short)0)
                        : (e.Employments.First().Sensitivity != null ? e.Employments.First().Sensitivity : null));
                })
                ;

            #endregion

            #region Person Employment P45

            // A missing end of tax year is stored as DateTime.MinValue rather than null.
            CreateMap<P45, SgtblEmployeeCumulative>()
                .ForPath(p => p.EndOfTaxYear, opt => opt.MapFrom(p45 => p45.EndOfTaxYear != null ? p45.EndOfTaxYear.Value : DateTime.MinValue))
                ;

            #endregion

            #region Salary

            CreateMap<Salary, SgtblEmployeePayment>()
                .ForMember(p => p.SgtblEmployeePaymentYtds, opt =>
                {
                    opt.Condition(src => src.Basic.HasValue);
                    // Wrapping the salary in a one-item list lets the year-to-date collection be
                    // mapped from the same salary; when Basic is null the collection is not
                    // mapped.
                    opt.MapFrom(p => new List<Salary> { p });
                })
                ;

            #endregion

            #region SgtblEmployeeDetails Source

            CreateMap<SgtblEmployeeDetails, Person>()
                .BeforeMap((ed, p, context) =>
                {
                    // Cumulative values are picked only when the caller passed an EndOfTaxYear
                    // item; that item must be a DateTime or null, as other types fail the cast.
                    if (context?.Items != null && context.Items.ContainsKey("EndOfTaxYear"))
                    {
                        cv = GetCumulativeValuesForTaxYear(ed.SgtblEmployeeCumulative, (DateTime?)context.Items["EndOfTaxYear"]);
                    }
                })
                ;

            #endregion SgtblEmployeeDetails Source

            #region Person Mappers

            // Bank accounts map only when at least one exists; additional accounts need two or
            // more, so a single account leaves AdditionalBankAccounts unmapped.
            CreateMap<Person, SgtblEmployeeDetails>()
                .BeforeMap((p, ed, context) =>
                {
                    // These fields are shared by every map built in this constructor and are
                    // reassigned on each Person-to-details mapping; the members below read the
                    // source person directly, as concurrent mappings may overwrite these values.
                    isStarter = p.StarterId != Guid.Empty;
                    employment = p.Employments?.FirstOrDefault();
                    // isStarter is assigned first because both loan checks and GetStudentLoan take
                    // it.
                    hasStudentLoan = HasStudentLoan(p, isStarter);
                    hasPostgraduateLoan = HasPostgraduateLoan(p, isStarter);
                    hasVeteran = p.NiCategory == NiCategory.V;
                    // GetStudentLoan runs only when the person has a student loan; otherwise
                    // studentLoan is reset to null, so no value from an earlier mapping is left
                    // behind.
                    studentLoan = hasStudentLoan ? GetStudentLoan(p, isStarter) : null;
                })
                .ForMember(p => p.BankAccounts, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()))
                .ForMember(p => p.AdditionalBankAccounts, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1))

                #region StartingWorkform StarterChecklist

                .ForPath(p => p.StarterChecklistStatement, opt =>
                {
                    // Maps the statement only when the first employment used a starter checklist
                    // and has one; a person whose starting form is P45 gets no checklist statement
                    // here.
                    opt.Condition(e => e.Source.Employments?.FirstOrDefault() is Employment emp && emp.StarterChecklist != null && emp.StartingWorkForm == StartingWorkForm.StarterChecklist);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().StarterChecklist != null ? (short?)e.Employments.First().StarterChecklist.Statement : (short?)0);
                })

                #endregion

                #region NewStarter P45

                .ForPath(p => p.P45Statement, opt =>
                {
                    // Every P45 path below uses this same condition: the first employment's
                    // starting form must be P45. If the P45 object itself is null, the statement,
                    // reference, district and end date map to null and the week 1 basis maps to
                    // false.
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.P45);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().P45 != null ? (short?)e.Employments.First().P45.Statement : null);
                })
                .ForPath(p => p.PreviousEmploymentTaxReference, opt =>
                {
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.P45);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().P45 != null ? e.Employments.First().P45.PreviousEmploymentTaxReference : null);
                })
                .ForPath(p => p.PreviousEmploymentTaxDistrict, opt =>
                {
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.P45);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().P45 != null ? e.Employments.First().P45.PreviousEmploymentTaxDistrict : null);
                })
                .ForPath(p => p.PreviousEmploymentWeek1Basis, opt =>
                {
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.P45);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().P45 != null ? e.Employments.First().P45.PreviousEmploymentWeek1Basis : false);
                })
                .ForPath(p => p.PreviousEmploymentEndDate, opt =>
                {
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.P45);
                    opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().P45 != null ? e.Employments.First().P45.PreviousEmploymentEndDate : null);
                })

                #endregion
                ;

            #endregion
        }

        #endregion
    }
}
