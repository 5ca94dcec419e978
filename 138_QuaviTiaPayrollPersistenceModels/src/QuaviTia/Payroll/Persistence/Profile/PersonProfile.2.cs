using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public partial class PersonProfile : global::AutoMapper.Profile
{
    /// <summary>
    /// Only the members listed here are configured. Any other Person members follow AutoMapper's
    /// name-matching conventions.
    /// </summary>
    public PersonProfile()
	{
        //EmployeeDetailsWithCumulative -> Person
        CreateMap<EmployeeDetailsWithCumulative, Person>()
            .ForMember(dest => dest.Apprenticeship, opt =>
            {
                // The apprenticeship hangs on the start date alone. An end date with no start date
                // is discarded.
                opt.MapFrom(src => src.Details.ApprenticeshipStartDate == null
                ? null
                : new Apprenticeship()
                {
                    StartDate = src.Details.ApprenticeshipStartDate,
                    EndDate = src.Details.ApprenticeshipEndDate
                });
            })
            .ForMember(dest => dest.Id, opt =>
            {
                // The Guid(string) constructor throws on a null or badly formatted Uuid, and that
                // failure stops the whole map.
                opt.MapFrom(src => new Guid(src.Details.Uuid));
            })
            .ForMember(dest => dest.StudentLoan, opt =>
            {
                // The loan exists only when SlrfromDate has a value. Without a start date, the end
                // date, priority, protected earnings and plan type are all dropped, even if they
                // are set.
                opt.MapFrom(src => src.Details.SlrfromDate == null
                                                                  ? null
                                                                  : new StudentLoan
                                                                    {
                                                                        StartDate = src.Details.SlrfromDate,
                                                                        EndDate = src.Details.SlrtoDate,
                                                                        Priority = src.Details.Slrpriority,
                                                                        ProtectedEarnings = src.Details
                                                                                               .SlrprotEarnings,

                                                                        // Uses None (-1) when the source StudentLoanPlanType is null
                                                                        PlanTypes = src.Details.StudentLoanPlanType == null
                                                                                        ? StudentLoanPlanType
                                                                                            .None
                                                                                        : (StudentLoanPlanType)src.Details
                                                                                            .StudentLoanPlanType
                                                                    });
            })
            .ForMember(dest => dest.PostGraduateLoan, opt =>
            {
                // As with student loans, PglrfromDate decides whether a loan exists. A null
                // priority or null protected earnings becomes 0 rather than staying null, so 0
                // cannot be told apart from a missing value.
                opt.MapFrom(src => src.Details.PglrfromDate == null
                                                                  ? null
                                                                  : new PostGraduateLoan
                                                                    {
                                                                        StartDate = src.Details.PglrfromDate,
                                                                        EndDate = src.Details.PglrtoDate,
                                                                        Priority =
                                                                            (float)(src.Details.Pglrpriority ?? 0),
                                                                        ProtectedEarnings =
                                                                            src.Details.PglrprotEarnings ?? 0
                                                                    });
            })
            .ForMember(dest => dest.Veteran, opt =>
            {
                // A veteran record exists only when Nicat is exactly "V", compared
                // case-sensitively. Every mapping makes a new random Id, so two maps of the same
                // source never give equal veteran Ids.
                opt.MapFrom(src => src.Details.Nicat == "V"
                                                           ? new Veteran
                                                             {
                                                                 Id = Guid.NewGuid(),
                                                                 FirstDayOfCivilianEmployment =
                                                                     src.Details.FirstCivilianEmployment
                                                             }
                                                           : null);
            })
            .ForMember(dest => dest.WageVerificationStatus, opt =>
            {
                // A missing document-hosting row maps to null, not false. So "no record" stays
                // distinct from an explicit status.
                opt.MapFrom(src => src.Details.SgtblEmployeeDocumentHosting != null
                    ? src.Details.SgtblEmployeeDocumentHosting.WageVerificationStatus
                    : null);
            });

        //SgtblEmployeeDetails -> Person
        CreateMap<SgtblEmployeeDetails, Person>()
            .ForMember(dest => dest.Apprenticeship, opt =>
            {
                // This uses the same start-date rule as the EmployeeDetailsWithCumulative map.
                // Change both together so the two sources give the same Person.
                opt.MapFrom(ed => ed.ApprenticeshipStartDate == null
                    ? null
                    : new Apprenticeship()
                    {
                        StartDate = ed.ApprenticeshipStartDate,
                        EndDate = ed.ApprenticeshipEndDate
                    });
            })
            .ForMember(dest => dest.Id, opt =>
            {
                // This throws on a null or malformed Uuid, the same as the other map.
                opt.MapFrom(ed => new Guid(ed.Uuid));
            });
    }
}
}
