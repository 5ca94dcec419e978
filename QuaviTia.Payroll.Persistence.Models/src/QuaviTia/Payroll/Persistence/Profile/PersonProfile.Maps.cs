/*
 * Translates between the payroll's stored employee rows and the domain Person in both directions,
 * as an AutoMapper profile whose constructor registers three maps. Two read maps build a Person
 * from an employee details row: one reaches the row through a wrapper that also carries
 * cumulatives, and the other takes the row directly. Both pull names, address and employment from
 * the linked personal row and turn stored strings into enums, and the first also builds the loan,
 * veteran and wage-verification parts. The write map sends a Person back onto a details row and
 * its personal and document-hosting rows. Conditions on that map let absent data leave stored
 * values alone. None of these maps is used until the profile is added to a mapper configuration.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public partial class PersonProfile : global::AutoMapper.Profile
{
    /// <summary>
    /// Registers all three maps when the profile is built, so any change to how a column is read
    /// should be matched in the write map further down, or a round trip will change the stored row.
    /// </summary>
    public PersonProfile()
	{
        //EmployeeDetailsWithCumulative -> Person
        CreateMap<EmployeeDetailsWithCumulative, Person>()
            .ForMember(dest => dest.Apprenticeship, opt =>
            {
                // The start date alone decides whether an apprenticeship exists. A row with an end
                // date but no start date gives a null Apprenticeship, and that end date is lost.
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
                // The Guid(string) constructor throws on a null or badly formed Uuid, so every row
                // read here must hold a parseable value. The write map stores the braced "B" form,
                // which this constructor accepts, so the Id survives a round trip.
                opt.MapFrom(src => new Guid(src.Details.Uuid));
            })
            .ForMember(dest => dest.StudentLoan, opt =>
            {
                // A student loan exists only when its from-date is set; the other columns are
                // ignored without it. The plan type is cast straight from the stored integer, so
                // the cast keeps whatever number is stored, even one with no named member.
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
                // Presence again hangs on the from-date. Null priority and protected earnings
                // become 0 rather than null, so a loan read with both columns empty and written
                // back stores 0 in each. The stored short priority is widened to float; the write
                // map casts it back to short, dropping any fraction, so 2.5 would be stored as 2.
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
                // The match is exact and case-sensitive, so "v" or "V " gives no Veteran. A new Id
                // is generated on each mapping, so reading the same row twice gives two veterans
                // with different Ids.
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
                // Gives null both when the employee has no document-hosting row and when that
                // row's status is null. The write map treats the two alike.
                opt.MapFrom(src => src.Details.SgtblEmployeeDocumentHosting != null
                    ? src.Details.SgtblEmployeeDocumentHosting.WageVerificationStatus
                    : null);
            })
            // The person's own details are on the personal row, one level below the members
            // that name matching sees. Gender and marital status are stored as their
            // descriptions ("Female", "Married"); a value that is none of them reads as unknown.
            .ForMember(dest => dest.Reference, opt => opt.MapFrom(src => src.Details.Reference))
            .ForMember(dest => dest.Title, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Title))
            .ForMember(dest => dest.Forename, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Forename))
            .ForMember(dest => dest.Initials, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Initials))
            .ForMember(dest => dest.Surname, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Surname))
            .ForMember(dest => dest.PreviousSurname, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.PreviousSurname))
            .ForMember(dest => dest.DateOfBirth, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.DateOfBirth))
            .ForMember(dest => dest.NiNumber, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Ninumber))
            .ForMember(dest => dest.Nationality, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.Nationality))
            .ForMember(dest => dest.EthnicOrigin, opt => opt.MapFrom(src => src.Details.SgtblEmployeePersonal.EthnicOrigin))
            .ForMember(dest => dest.Gender, opt => opt.MapFrom(src => EnumHelper.MapStringToEnum<Gender?>(src.Details.SgtblEmployeePersonal.Gender, null)))
            .ForMember(dest => dest.MaritalStatus, opt => opt.MapFrom(src => EnumHelper.MapStringToEnum<MaritalStatus?>(src.Details.SgtblEmployeePersonal.MaritalStatus, null)))
            // The payroll holds one address and one employment for each employee.
            .ForMember(dest => dest.Addresses, opt => opt.MapFrom(src => new List<Address>
            {
                new Address
                {
                    // The list always holds exactly one address, even when every address column is
                    // empty, so callers never see an empty Addresses list from this map.
                    Line1 = src.Details.SgtblEmployeePersonal.Address1,
                    Line2 = src.Details.SgtblEmployeePersonal.Address2,
                    Line3 = src.Details.SgtblEmployeePersonal.Address3,
                    Line4 = src.Details.SgtblEmployeePersonal.Address4,
                    Line5 = src.Details.SgtblEmployeePersonal.Address5,
                    Postcode = src.Details.SgtblEmployeePersonal.Postcode,
                    CountryCode = src.Details.SgtblEmployeePersonal.CountryCode
                }
            }))
            .ForMember(dest => dest.Employments, opt => opt.MapFrom(src => new List<Employment>
            {
                new Employment
                {
                    // The fields are split across two rows. Job title, sensitivity, payment period
                    // and payroll id come from the details row, and the rest come from the
                    // personal row. The write map sends each back to the same row. A payment
                    // period string that matches no EmployeePaymentPeriod name gives null.
                    WorksNumber = src.Details.SgtblEmployeePersonal.WorksNumber,
                    JobTitle = src.Details.JobTitle,
                    StartDate = src.Details.SgtblEmployeePersonal.WorkStartDate,
                    EndDate = src.Details.SgtblEmployeePersonal.WorkEndDate,
                    IsOnHold = src.Details.SgtblEmployeePersonal.OnHoldFlag,
                    Sensitivity = src.Details.Sensitivity,
                    PaymentFrequency = EnumHelper.MapStringToEnum<EmployeePaymentPeriod?>(src.Details.PaymentPeriod, null),
                    RtiId = src.Details.PayrollId
                }
            }));

        //SgtblEmployeeDetails -> Person
        CreateMap<SgtblEmployeeDetails, Person>()
            .ForMember(dest => dest.Apprenticeship, opt =>
            {
                // Reads the details row on its own, without the cumulative wrapper. It sets the
                // same identity, personal, address and employment members as the first map. It
                // sets none of the student loan, postgraduate loan, veteran, wage-verification or
                // Reference members explicitly.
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
                // Uses the same parse as the first map, with the same need for a well-formed Uuid.
                opt.MapFrom(ed => new Guid(ed.Uuid));
            })
            // The person's own details are on the personal row, one level below the members
            // that name matching sees. Gender and marital status are stored as their
            // descriptions ("Female", "Married"); a value that is none of them reads as unknown.
            .ForMember(dest => dest.Title, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Title))
            .ForMember(dest => dest.Forename, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Forename))
            .ForMember(dest => dest.Initials, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Initials))
            .ForMember(dest => dest.Surname, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Surname))
            .ForMember(dest => dest.PreviousSurname, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.PreviousSurname))
            .ForMember(dest => dest.DateOfBirth, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.DateOfBirth))
            .ForMember(dest => dest.NiNumber, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Ninumber))
            .ForMember(dest => dest.Nationality, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.Nationality))
            .ForMember(dest => dest.EthnicOrigin, opt => opt.MapFrom(ed => ed.SgtblEmployeePersonal.EthnicOrigin))
            .ForMember(dest => dest.Gender, opt => opt.MapFrom(ed => EnumHelper.MapStringToEnum<Gender?>(ed.SgtblEmployeePersonal.Gender, null)))
            .ForMember(dest => dest.MaritalStatus, opt => opt.MapFrom(ed => EnumHelper.MapStringToEnum<MaritalStatus?>(ed.SgtblEmployeePersonal.MaritalStatus, null)))
            // The payroll holds one address and one employment for each employee.
            .ForMember(dest => dest.Addresses, opt => opt.MapFrom(ed => new List<Address>
            {
                new Address
                {
                    // As in the first map, the list always holds one address built from the
                    // personal row's columns.
                    Line1 = ed.SgtblEmployeePersonal.Address1,
                    Line2 = ed.SgtblEmployeePersonal.Address2,
                    Line3 = ed.SgtblEmployeePersonal.Address3,
                    Line4 = ed.SgtblEmployeePersonal.Address4,
                    Line5 = ed.SgtblEmployeePersonal.Address5,
                    Postcode = ed.SgtblEmployeePersonal.Postcode,
                    CountryCode = ed.SgtblEmployeePersonal.CountryCode
                }
            }))
            .ForMember(dest => dest.Employments, opt => opt.MapFrom(ed => new List<Employment>
            {
                new Employment
                {
                    // Splits the fields as in the first map: job title, sensitivity, payment
                    // period and payroll id come from the details row.
                    WorksNumber = ed.SgtblEmployeePersonal.WorksNumber,
                    JobTitle = ed.JobTitle,
                    StartDate = ed.SgtblEmployeePersonal.WorkStartDate,
                    EndDate = ed.SgtblEmployeePersonal.WorkEndDate,
                    IsOnHold = ed.SgtblEmployeePersonal.OnHoldFlag,
                    Sensitivity = ed.Sensitivity,
                    PaymentFrequency = EnumHelper.MapStringToEnum<EmployeePaymentPeriod?>(ed.PaymentPeriod, null),
                    RtiId = ed.PayrollId
                }
            }));

        //Person -> SgtblEmployeeDetails
        // The way back, column by column, for a person added to the payroll (an imported starter)
        // or written over the stored record: only the columns that the maps above read are
        // written, so a person read from the payroll and written back keeps the rest of its row.
        // The first address and the first employment are the payroll's one address and one
        // employment. Reference is matched by name; a new employee's is set by the repository.
        CreateMap<Person, SgtblEmployeeDetails>()
            .ForMember(dest => dest.Uuid, opt => opt.MapFrom(src => src.Id.ToString("B").ToUpperInvariant()))
            // A missing apprenticeship or loan empties its columns.
            .ForMember(dest => dest.ApprenticeshipStartDate, opt => opt.MapFrom(src => src.Apprenticeship.StartDate))
            .ForMember(dest => dest.ApprenticeshipEndDate, opt => opt.MapFrom(src => src.Apprenticeship.EndDate))
            .ForMember(dest => dest.SlrfromDate, opt => opt.MapFrom(src => src.StudentLoan.StartDate))
            .ForMember(dest => dest.SlrtoDate, opt => opt.MapFrom(src => src.StudentLoan.EndDate))
            .ForMember(dest => dest.Slrpriority, opt => opt.MapFrom(src => src.StudentLoan.Priority))
            .ForMember(dest => dest.SlrprotEarnings, opt => opt.MapFrom(src => src.StudentLoan.ProtectedEarnings))
            .ForMember(dest => dest.StudentLoanPlanType, opt => opt.MapFrom(src => src.StudentLoan == null ? (int?)null : (int)src.StudentLoan.PlanTypes))
            .ForMember(dest => dest.PglrfromDate, opt => opt.MapFrom(src => src.PostGraduateLoan.StartDate))
            .ForMember(dest => dest.PglrtoDate, opt => opt.MapFrom(src => src.PostGraduateLoan.EndDate))
            .ForMember(dest => dest.Pglrpriority, opt => opt.MapFrom(src => src.PostGraduateLoan == null ? (short?)null : (short)src.PostGraduateLoan.Priority))
            .ForMember(dest => dest.PglrprotEarnings, opt => opt.MapFrom(src => src.PostGraduateLoan == null ? (double?)null : src.PostGraduateLoan.ProtectedEarnings))
            // A veteran is NI category "V" with the first day of civilian employment; for anyone
            // else the two columns stay as they are.
            .ForMember(dest => dest.Nicat, opt =>
            {
                // PreCondition is checked before the value is resolved. For a person with no
                // Veteran the column is not touched, so an existing category such as "A" is kept
                // when mapping onto a stored row.
                opt.PreCondition(src => src.Veteran != null);
                // The value is a constant, so this line relies entirely on the precondition above.
                // Without it, every person written would become category "V".
                opt.MapFrom(src => "V");
            })
            .ForMember(dest => dest.FirstCivilianEmployment, opt =>
            {
                // Uses the same guard as Nicat, so the category and this date are written together
                // or not at all.
                opt.PreCondition(src => src.Veteran != null);
                // A veteran with a null first day writes null here, clearing any stored date.
                opt.MapFrom(src => src.Veteran.FirstDayOfCivilianEmployment);
            })
            // No status leaves the document-hosting row as it is (or absent).
            .ForPath(dest => dest.SgtblEmployeeDocumentHosting.WageVerificationStatus, opt =>
            {
                // The read maps give a null status when the hosting row is missing, so a person
                // read without one and written back writes nothing to this path.
                opt.Condition(c => c.Source.WageVerificationStatus != null);
                // The status is copied as it stands; it is the same value the first read map takes
                // from the hosting row.
                opt.MapFrom(src => src.WageVerificationStatus);
            })
            .ForMember(dest => dest.NonUkworker, opt => opt.Ignore())
            .ForPath(dest => dest.SgtblEmployeePersonal.Title, opt => opt.MapFrom(src => src.Title))
            .ForPath(dest => dest.SgtblEmployeePersonal.Forename, opt => opt.MapFrom(src => src.Forename))
            .ForPath(dest => dest.SgtblEmployeePersonal.Initials, opt => opt.MapFrom(src => src.Initials))
            .ForPath(dest => dest.SgtblEmployeePersonal.Surname, opt => opt.MapFrom(src => src.Surname))
            .ForPath(dest => dest.SgtblEmployeePersonal.PreviousSurname, opt => opt.MapFrom(src => src.PreviousSurname))
            .ForPath(dest => dest.SgtblEmployeePersonal.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth))
            .ForPath(dest => dest.SgtblEmployeePersonal.Ninumber, opt => opt.MapFrom(src => src.NiNumber))
            .ForPath(dest => dest.SgtblEmployeePersonal.Nationality, opt => opt.MapFrom(src => src.Nationality))
            .ForPath(dest => dest.SgtblEmployeePersonal.EthnicOrigin, opt => opt.MapFrom(src => src.EthnicOrigin))
            .ForPath(dest => dest.SgtblEmployeePersonal.Gender, opt => opt.MapFrom(src => EnumHelper.MapEnumToString<Gender?>(src.Gender, null)))
            .ForPath(dest => dest.SgtblEmployeePersonal.MaritalStatus, opt => opt.MapFrom(src => EnumHelper.MapEnumToString<MaritalStatus?>(src.MaritalStatus, null)))
            .ForPath(dest => dest.SgtblEmployeePersonal.Address1, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Line1))
            .ForPath(dest => dest.SgtblEmployeePersonal.Address2, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Line2))
            .ForPath(dest => dest.SgtblEmployeePersonal.Address3, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Line3))
            .ForPath(dest => dest.SgtblEmployeePersonal.Address4, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Line4))
            .ForPath(dest => dest.SgtblEmployeePersonal.Address5, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Line5))
            .ForPath(dest => dest.SgtblEmployeePersonal.Postcode, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().Postcode))
            .ForPath(dest => dest.SgtblEmployeePersonal.CountryCode, opt => opt.MapFrom(src => src.Addresses.FirstOrDefault().CountryCode))
            .ForPath(dest => dest.SgtblEmployeePersonal.WorksNumber, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().WorksNumber))
            .ForMember(dest => dest.JobTitle, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().JobTitle))
            .ForPath(dest => dest.SgtblEmployeePersonal.WorkStartDate, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().StartDate))
            .ForPath(dest => dest.SgtblEmployeePersonal.WorkEndDate, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().EndDate))
            .ForPath(dest => dest.SgtblEmployeePersonal.OnHoldFlag, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().IsOnHold))
            .ForMember(dest => dest.PaymentPeriod, opt => opt.MapFrom(src => EnumHelper.MapEnumToString<EmployeePaymentPeriod?>(src.Employments.FirstOrDefault().PaymentFrequency, null)))
            .ForMember(dest => dest.PayrollId, opt => opt.MapFrom(src => src.Employments.FirstOrDefault().RtiId))
            .ForPath(dest => dest.Sensitivity, opt =>
            {
                // As in the profile written for the earlier Person
                // (PersonProfile.EarlierPerson.cs): nothing is written without an employment. A new
                // starter (a StarterId other than Guid.Empty) gets 9 when the first employment's
                // director status is not zero, else 0; anyone else keeps the first employment's
                // sensitivity.
                opt.Condition(c => c.Source.Employments != null && c.Source.Employments.Count > 0);
                // First() is only reached after the condition above has checked that at least one
                // employment exists. For example, a starter whose first employment has
                // DirectorStatus 1 gets 9, and one with DirectorStatus 0 gets 0. A person whose
                // StarterId is Guid.Empty and whose first employment has Sensitivity 3 keeps 3.
                opt.MapFrom(e => e.StarterId != default(Guid) ?
                    (short?)(e.Employments.First().DirectorStatus != 0 ? (short)9 : (short)0)
                    : e.Employments.First().Sensitivity);
            });
    }
}
}
