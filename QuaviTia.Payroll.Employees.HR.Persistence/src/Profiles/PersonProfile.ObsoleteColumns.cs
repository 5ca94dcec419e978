/*
 * Configures an AutoMapper map from the Person domain object to the SgtblEmployeeDetails
 * persistence row. Starter and leaver ids become strings, or empty strings when null or
 * Guid.Empty. The obsolete columns are filled from the first entry in Employments, with fixed
 * fallbacks when that list is null or empty. Other calculation columns get constants, and a few
 * are ignored so that mapping leaves them alone.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public partial class PersonProfile : Profile
    {
        /// <summary>
        /// Only one map is registered, and it is defined when the profile is built and added to an
        /// AutoMapper configuration.
        /// </summary>
        public PersonProfile()
        {
            // The hours-per-week member divides yearly hours by 52 weeks, so 1950 hours per year
            // maps to 37.5.
            CreateMap<Person, SgtblEmployeeDetails>()
                .ForMember(dest => dest.PersonnelStarter, opt => opt.MapFrom(e => (e.StarterId != Guid.Empty && e.StarterId != null) ? e.StarterId.ToString() : string.Empty))
                .ForMember(dest => dest.PersonnelLeaver, opt => opt.MapFrom(e => (e.LeaverId != Guid.Empty && e.LeaverId != null) ? e.LeaverId.ToString() : string.Empty))
                .ForPath(dest => dest.ObsoleteHourly, opt => opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0) ? e.Employments.First().Salary.Basic : (double?)0.00))
                .ForMember(dest => dest.ObsoleteStarterLumpSum, opt => opt.MapFrom(src => 0))
                .ForPath(dest => dest.ObsoleteBasicEffectiveDate, opt =>
                {
                    // When this condition fails, the path is not assigned at all, so the
                    // destination keeps whatever value it already had. It passes only when the
                    // first employment starts as Hourly.
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.Hourly);
                    opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0) && e.Employments.First().StartingWorkForm == StartingWorkForm.Hourly ? e.Employments.First().EffectiveDate : (DateTime?)null);
                })
                .ForPath(dest => dest.ObsoleteBasicPaymentFrequency, opt =>
                {
                    // When there are no employments, this column is skipped rather than set.
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0);
                    opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0) ? e.Employments.First().Salary.PaymentFrequency : 0);
                })
                .ForPath(dest => dest.ObsoleteRightToWorkStatus, opt => opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0) ? e.Employments.First().RightToWork : (RightToWorkConfirmStatus?)RightToWorkConfirmStatus.NotConfirmed))
                .ForMember(dest => dest.ObsoleteHoursPerWeek, opt => opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0) ? (double?)e.Employments.First().Salary.HoursPerYear / (double?)52 : (double?)0))
                .ForMember(dest => dest.ObsoleteHolidayYearStartDate, opt => opt.MapFrom(src => (DateTime?)null))       
                .ForMember(dest => dest.PRCalcEmpAESStatus, opt => opt.MapFrom(src => 5))
                .ForMember(dest => dest.PRCalcEmphasJudgment, opt => opt.MapFrom(src => false))
                .ForMember(dest => dest.PRCalcPreWorked91, opt => opt.MapFrom(src => (byte)0))
                .ForMember(dest => dest.CheckDigit, opt => opt.MapFrom(src => (byte)0))
                .ForMember(dest => dest.PRCalcFinalYearAvailable, opt => opt.Ignore())
                .ForMember(dest => dest.PRCalcIllHealthCrit, opt => opt.Ignore())
                .ForMember(dest => dest.PRCalcIllHealthExclusion, opt => opt.Ignore())
                .ForMember(dest => dest.EmployeeAmendNo, opt => opt.Ignore())
                .ForMember(dest => dest.EmployeeNino, opt => opt.Ignore())
                .ForPath(dest => dest.ObsoleteStarterWorkForm, opt =>
                {
                    // This condition matches the one used for the effective date, so both columns
                    // are written only for an hourly first employment.
                    opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0 && e.Source.Employments.First().StartingWorkForm == StartingWorkForm.Hourly);
                    // The value is 1 for hourly and 0 otherwise.
                    opt.MapFrom(e => (e.Employments != null && e.Employments.Count > 0 && e.Employments.First().StartingWorkForm == StartingWorkForm.Hourly ? 1 : 0));
                })
            ;
        }
    }
}
