/*
 * Maps between the employee-details persistence row and the Person domain model in both
 * directions, using AutoMapper. Reading a row builds each optional part of Person (apprenticeship,
 * student loan, postgraduate loan, veteran) only when a trigger column is set, and leaves it null
 * otherwise. Writing a Person back configures only Sensitivity explicitly, and only when there is
 * at least one employment. All other members follow AutoMapper's name-matching conventions.
 */
namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    #region Using Directives

    using AutoMapper;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Persistence.Models;
    using System;
    using System.Linq;

    #endregion Using Directives

    #region Public Entities

    /// <summary>
    /// AutoMapper profile defining how the Person Aggregate
    /// is mapped.
    /// </summary>
    public partial class PersonProfile : Profile
    {
        #region Public Constructors

        /// <summary>
        /// Create the profile and specify how the Person is mapped.
        /// </summary>
        public PersonProfile()
        {
            // Row-to-domain map; each ForMember below replaces convention mapping for one Person
            // member.
            CreateMap<SgtblEmployeeDetails, Person>()
                .ForMember(dest => dest.Apprenticeship, opt =>
                                         {
                                             // Only the start date decides whether an
                                             // apprenticeship exists, so a row with an end date
                                             // but no start date maps to null and loses that end
                                             // date.
                                             opt.MapFrom(ed => ed.ApprenticeshipStartDate.HasValue
                                                                   ? new Apprenticeship
                                                                     {
                                                                         EndDate = ed.ApprenticeshipEndDate,
                                                                         StartDate = ed.ApprenticeshipStartDate
                                                                     }
                                                                   : null);
                                         })
                .ForMember(dest => dest.Id, opt =>
                                         {
                                             // The Id is built with the Guid constructor from the
                                             // Uuid column, so a Uuid value that constructor
                                             // rejects makes the whole mapping throw.
                                             opt.MapFrom(ed => new Guid(ed.Uuid));
                                         })
                .ForMember(dest => dest.StudentLoan, opt =>
                                         {
                                             // A student loan exists only when SlrfromDate is set.
                                             // The stored plan type is cast straight to the enum,
                                             // so a stored 2 becomes StudentLoanPlanType value 2,
                                             // and a null plan type becomes None.
                                             opt.MapFrom(ep => ep.SlrfromDate.HasValue
                                                                   ? new StudentLoan
                                                                     {
                                                                         StartDate = ep.SlrfromDate,
                                                                         EndDate = ep.SlrtoDate,
                                                                         Priority = ep.Slrpriority,
                                                                         ProtectedEarnings
                                                                             = ep.SlrprotEarnings,
                                                                         PlanTypes = ep.StudentLoanPlanType.HasValue
                                                                                         ? (StudentLoanPlanType)ep.StudentLoanPlanType
                                                                                         : StudentLoanPlanType.None
                                                                     }
                                                                   : null);
                                         })
                .ForMember(dest => dest.PostGraduateLoan, opt =>
                                         {
                                             // Unlike the student loan, a null priority or null
                                             // protected earnings here defaults to zero rather
                                             // than being copied as null.
                                             opt.MapFrom(ep => ep.PglrfromDate.HasValue
                                                                   ? new PostGraduateLoan
                                                                     {
                                                                         StartDate = ep.PglrfromDate,
                                                                         EndDate = ep.PglrtoDate,
                                                                         Priority = ep.Pglrpriority ?? (short)0,
                                                                         ProtectedEarnings = ep.PglrprotEarnings ?? 0
                                                                     }
                                                                   : null);
                                         })
                .ForMember(dest => dest.Veteran, opt =>
                                         {
                                             // The match on "V" is exact and case-sensitive. The
                                             // veteran Id is a new Guid on every mapping, so
                                             // mapping the same row twice gives two different
                                             // veteran Ids.
                                             opt.MapFrom(ep => ep.Nicat == "V"
                                                                   ? new Veteran
                                                                     {
                                                                         Id = Guid.NewGuid(),
                                                                         FirstDayOfCivilianEmployment = ep
                                                                                                            .FirstCivilianEmployment
                                                                     }
                                                                   : null);
                                         });

            // Domain-to-row map; only Sensitivity is configured here.
            CreateMap<Person, SgtblEmployeeDetails>()
                .ForPath(dest => dest.Sensitivity, opt =>
                                         {
                                             // This condition guards the First() calls below,
                                             // which would throw on a null or empty Employments
                                             // list; when it fails, Sensitivity is not written by
                                             // this rule.
                                             opt.Condition(e => e.Source.Employments != null && e.Source.Employments.Count > 0);
                                             // Only the first employment is read. With a non-empty
                                             // StarterId, a DirectorStatus that casts to any
                                             // non-zero int, say 2, gives 9, and zero gives 0.
                                             // Without a StarterId, that employment's own
                                             // Sensitivity is copied, null included.
                                             opt.MapFrom(e => e.StarterId != null && e.StarterId != default(Guid)
                                                                  ? (short?)((int)e.Employments.First().DirectorStatus != 0 ? (short)9 : (short)0)
                                                                  : e.Employments.First().Sensitivity != null ? e.Employments.First().Sensitivity : null);
                                         });
        }

        #endregion Public Constructors
    }
    #endregion Public Entities
}
