/*
 * Turns a documents-service record (Anonymous5) into the domain Person through one AutoMapper map
 * that is registered in the constructor. Scalar fields are copied straight across, and destination
 * members with no source are ignored explicitly. Each list, nested object or enum is built by a
 * private static helper that reads only the source record or one of its values and returns a new
 * object. Several helpers read the same source flags (ContSlDed, ContPglDed, FormProvided), so the
 * person-level loan flags agree with the copies held on the starter checklist and the P45. Most
 * unknown enum values become null or a default, but an unknown gender or NI category throws and so
 * aborts the whole map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService;
using Director = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Director;
using Gender = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Gender;
using MaritalStatus = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus;
using NICategory = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.NICategory;
using Title = QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Title;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Profiles;

/// <summary>
/// Holds only map configuration; AutoMapper reads the map created in the constructor when this
/// profile is added to a mapper configuration.
/// </summary>
public class PdsPersonProfile : Profile
{
    public PdsPersonProfile()
    {
        // Id takes ErmId when it is set and falls back to the source Id, while StarterId always
        // keeps the source Id, so the two are the same only when ErmId is null. The two
        // LastUpdated entries combine: the PreCondition skips the member when UpdatedAt is null,
        // so the null-forgiving Value access in MapFrom is never run on a missing timestamp.
        // HasVeteran depends only on CatVDate, while Veteran also needs category V. Each Ignore
        // leaves its member at its default instead of letting AutoMapper match it by name.
        CreateMap<Anonymous5, Person>()
            .ForMember(target => target.Id, opt => opt.MapFrom(src => src.ErmId ?? src.Id))
            .ForMember(target => target.StarterId, opt => opt.MapFrom(src => src.Id))
            .ForMember(target => target.LeaverId, opt => opt.Ignore())
            .ForMember(target => target.EmployeeUpdateId, opt => opt.Ignore())
            .ForMember(target => target.MaritalStatus, opt => opt.MapFrom(src => MapMaritalStatus(src.MaritalStatus)))
            .ForMember(target => target.Title, opt => opt.MapFrom(src => MapTitle(src.Title)))
            .ForMember(target => target.Forename, opt => opt.MapFrom(src => src.FirstNames))
            .ForMember(target => target.Surname, opt => opt.MapFrom(src => src.LastNames))
            .ForMember(target => target.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth.Date))
            .ForMember(target => target.Gender, opt => opt.MapFrom(src => MapGender(src.Gender)))
            .ForMember(target => target.Reference, opt => opt.Ignore())
            .ForMember(target => target.Employments, opt => opt.MapFrom(src => MapEmployment(src)))
            .ForMember(target => target.NiNumber, opt => opt.MapFrom(src => src.NINumber))
            .ForMember(target => target.Addresses, opt => opt.MapFrom(src => MapAddresses(src)))
            .ForMember(target => target.TelephoneNumbers, opt => opt.MapFrom(src => MapPdsTelephoneNumbers(src)))
            .ForMember(target => target.EmailAddresses, opt => opt.MapFrom(src => MapPdsEmailAddresses(src)))
            .ForMember(target => target.BankAccounts, opt => opt.MapFrom(src => MapBankAccounts(src)))
            .ForMember(target => target.HasStudentLoan, opt => opt.MapFrom(src => src.ContSlDed != ContSlDed.No))
            .ForMember(target => target.StudentLoan, opt => opt.MapFrom(src => MapStudentLoan(src)))
            .ForMember(target => target.HasPostgraduateLoan, opt => opt.MapFrom(src => src.ContPglDed != ContPglDed.No))
            .ForMember(target => target.PostGraduateLoan, opt => opt.MapFrom(src => MapPostGradLoan(src)))
            .ForMember(target => target.HasVeteran, opt => opt.MapFrom(src => src.CatVDate.HasValue))
            .ForMember(target => target.Veteran, opt => opt.MapFrom(src => MapVeteran(src)))
            .ForMember(target => target.NiCategory, opt => opt.MapFrom(src => MapNiCategory(src.NICategory)))
            .ForMember(target => target.LastUpdated, opt => opt.MapFrom(src => src.UpdatedAt!.Value.UtcDateTime))
            .ForMember(target => target.LastUpdated, opt => opt.PreCondition(src => src.UpdatedAt!.HasValue))
            .ForMember(target => target.Initials, opt => opt.Ignore())
            .ForMember(target => target.PreviousSurname, opt => opt.Ignore())
            .ForMember(target => target.Nationality, opt => opt.Ignore())
            .ForMember(target => target.EthnicOrigin, opt => opt.Ignore())
            .ForMember(target => target.HasDisability, opt => opt.Ignore())
            .ForMember(target => target.Disability, opt => opt.Ignore())
            .ForMember(target => target.HasApprenticeship, opt => opt.Ignore())
            .ForMember(target => target.Apprenticeship, opt => opt.Ignore())
            .ForMember(target => target.Deceased, opt => opt.Ignore())
            .ForMember(target => target.NonUKWorker, opt => opt.Ignore())
            .ForMember(target => target.WageVerificationStatus, opt => opt.Ignore());
    }

    /// <summary>
    /// Maps each listed status one to one; any other value returns null, so Person.MaritalStatus is
    /// left empty rather than the map failing.
    /// </summary>
    private static QuaviTia.Payroll.Common.MaritalStatus? MapMaritalStatus(QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus maritalStatus)
    {
        switch (maritalStatus)
        {
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.Single:
                return QuaviTia.Payroll.Common.MaritalStatus.Single;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.Married:
                return QuaviTia.Payroll.Common.MaritalStatus.Married;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.Divorced:
                return QuaviTia.Payroll.Common.MaritalStatus.Divorced;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.Widowed:
                return QuaviTia.Payroll.Common.MaritalStatus.Widowed;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.CivilPartnership:
                return QuaviTia.Payroll.Common.MaritalStatus.CivilPartnership;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.MaritalStatus.Other:
                return QuaviTia.Payroll.Common.MaritalStatus.Other;
            default:
                return null;
        }
    }

    /// <summary>
    /// Only Male and Female are handled; any other value throws, and because this runs inside the
    /// Person map, that stops the whole conversion.
    /// </summary>
    private static QuaviTia.Payroll.Common.Gender MapGender(QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Gender gender)
    {
        switch (gender)
        {
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Gender.Male:
                return QuaviTia.Payroll.Common.Gender.Male;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Gender.Female:
                return QuaviTia.Payroll.Common.Gender.Female;
            default:
                throw new NotImplementedException($"Unhandled gender value: {gender}");
        }
    }

    /// <summary>
    /// A Veteran is built only when both a CatVDate exists and the NI category is V. A date with
    /// any other category returns null, even though HasVeteran is still set from the date alone.
    /// </summary>
    private static Veteran? MapVeteran(Anonymous5 src)
    {
        if (src.CatVDate == null)
        {
            return null;
        }

        if (src.NICategory != NICategory.V)
        {
            return null;
        }

        return new Veteran
        {
            FirstDayOfCivilianEmployment = src.CatVDate.Value.Date
        };
    }

    /// <summary>
    /// Any ContPglDed value other than No yields a loan. Its start date is taken from the new
    /// employment's start date, because the source record carries no loan date.
    /// </summary>
    private static PostGraduateLoan? MapPostGradLoan(Anonymous5 src)
    {
        if (src.ContPglDed != ContPglDed.No)
        {
            return new PostGraduateLoan()
            {
                StartDate = src.EmploymentStartDate.Date
            };
        }

        return null;
    }

    /// <summary>
    /// Follows the same No test as HasStudentLoan in the map, so the flag and the object agree. The
    /// plan type comes from MapStudentLoanPlanType, and the start date is the employment start
    /// date.
    /// </summary>
    private static StudentLoan? MapStudentLoan(Anonymous5 src)
    {
        if (src.ContSlDed == ContSlDed.No)
        {
            return null;
        }
        return new StudentLoan
        {
            StartDate = src.EmploymentStartDate.Date,
            PlanTypes = MapStudentLoanPlanType(src.ContSlDed)
        };
    }

    /// <summary>
    /// Shared by the student loan, the P45 and the starter checklist, so all three report the same
    /// plan. No and any unlisted value both give None.
    /// </summary>
    private static StudentLoanPlanType MapStudentLoanPlanType(ContSlDed src)
    {
        switch (src)
        {
            case ContSlDed.YesPlanType1:
            {
                return StudentLoanPlanType.Plan1;
            }
            case ContSlDed.YesPlanType2:
            {
                return StudentLoanPlanType.Plan2;
            }
            case ContSlDed.YesPlanType4:
            {
                return StudentLoanPlanType.Plan4;
            }
            case ContSlDed.YesPlanType5:
            {
                return StudentLoanPlanType.Plan5;
            }
            case ContSlDed.No:
            default:
            {
                return StudentLoanPlanType.None;
            }
        }
    }

    /// <summary>
    /// Only the first bank entry is used, and any further entries are dropped. A null or empty Bank
    /// collection gives an empty list rather than null.
    /// </summary>
    private static List<BankAccount> MapBankAccounts(Anonymous5 src)
    {
        var source = src.Bank?.FirstOrDefault();

        if (source is null)
        {
            return [];
        }

        // The account Id is copied from the source bank entry. The bank itself is a new object
        // that carries only its name.
        return
        [
            new BankAccount
            {
                Id = source.Id,
                AccountNumber = source.BankAccNumber,
                SortCode = source.BankSortCode,
                Name = source.BankAccName,
                Bank = new()
                {
                    Name = source.BankName
                }
            }
        ];
    }

    /// <summary>
    /// Always returns exactly one address, even when every source line and the postcode are null.
    /// </summary>
    private static List<Address> MapAddresses(Anonymous5 src)
    {
        return
        [
            new Address
            {
                Line1 = src.AddressLine1,
                Line2 = src.AddressLine2,
                Line3 = src.AddressLine3,
                Line4 = src.AddressLine4,
                Line5 = src.AddressLine5,
                Postcode = src.Postcode,
                CountryCode = EnumHelper.GetDescriptionFromValue(ISOCountryCodes.GB) // PDS countries are always in GB
            }
        ];
    }

    /// <summary>
    /// Always returns exactly one employment. Its services are fixed to HR and Payslips, and
    /// RightToWork is left null because the source has no such data.
    /// </summary>
    private static List<Employment> MapEmployment(Anonymous5 src)
    {
        return
        [
            new Employment
            {
                HasServices = new List<ServiceType> { ServiceType.HR, ServiceType.Payslips },
                DirectorStatus = MapDirectorStatus(src.Director),
                DirectorshipStartDate = MapDateDirectorshipBegan(src),
                TaxCodeHistory = MapTaxCode(src),
                StartDate = src.EmploymentStartDate.Date,
                EndDate = null, // PDS doesn't work with or return EndDate
                PaymentMethod = MapPayMethod(src.PaymentMethod),
                PaymentFrequency = MapPayFrequency(src.PayFrequency),
                StarterChecklist = MapStarterCheckList(src),
                Salary = MapSalary(src),
                StartingWorkForm = MapFormProvided(src.FormProvided),
                P45 = MapPreviousEmployment(src),
                RightToWork = null
            }
        ];
    }

    /// <summary>
    /// A P45 is produced only when the form provided is P45 and a leaving date is present.
    /// Otherwise it returns null, so the employment carries no previous-employment data.
    /// </summary>
    private static P45? MapPreviousEmployment(Anonymous5 src)
    {
        if (src.DateLeftPrevEmployment == null || src.FormProvided != FormProvided.P45)
        {
            return null;
        }

        // The previous reference is split on '/'. For example, "123/AB456" gives district "123"
        // and reference "AB456". A value with no slash gives the whole string as the district and
        // a null reference, and a null value makes both parts null.
        var availableData = src.PreviousTaxDistrictReference?.Split('/');
        var part1 = availableData is not null && availableData.Length > 0 ? availableData[0] : null;
        var part2 = availableData is not null && availableData.Length > 1 ? availableData[1] : null;

        // Missing pay and tax to date become 0, and a missing W1M1 becomes false. The end of the
        // tax year is worked out by DateHelper from the leaving date, not from the new start date.
        return new P45
        {
            NewEmploymentStartDate = src.EmploymentStartDate.Date,
            P45Gross = src.TotalPayTD ?? 0d,
            P45Tax = src.TotalTaxTD ?? 0d,
            PreviousEmploymentTaxDistrict = part1,
            PreviousEmploymentTaxReference = part2,
            PreviousEmploymentEndDate = src.DateLeftPrevEmployment.Value.Date,
            PreviousEmploymentTaxCode = src.TaxCode,
            PreviousEmploymentWeek1Basis = src.W1M1 ?? false,
            HasPostgraduateLoan = src.ContPglDed != ContPglDed.No,
            StudentLoanPlanType = MapStudentLoanPlanType(src.ContSlDed),
            HasStudentLoan = src.ContSlDed != ContSlDed.No,
            EndOfTaxYear = DateHelper.GetEndOfTaxYear(src.DateLeftPrevEmployment.Value.Date)
        };
    }

    /// <summary>
    /// A Salary is always returned, even when both nested source objects are null. In that case
    /// each value is null and both period helpers return null.
    /// </summary>
    private static Salary MapSalary(Anonymous5 src)
    {
        return new()
        {
            Basic = src.RateOfPay?.RateValue,
            Frequency = MapPdsRatePeriod(src.RateOfPay?.RatePeriod),
            ContractedHours = src.ContractedHours?.HoursValue,
            ContractedHoursFrequency = MapPdsContractedHoursPeriod(src.ContractedHours?.HoursPeriod)
        };
    }

    /// <summary>
    /// Builds a history with a single entry: the current tax code, dated from the employment start.
    /// A missing W1M1 flag is treated as false.
    /// </summary>
    private static List<TaxCodeHistory> MapTaxCode(Anonymous5 src)
    {
        var result = new List<TaxCodeHistory>();

        result.Add(new TaxCodeHistory
        {
            TaxCode = src.TaxCode,
            Wk1BasisFlag = src.W1M1 ?? false,
            TaxCodeDate = src.EmploymentStartDate.Date
        });

        return result;
    }

    /// <summary>
    /// P45 maps to P45, and StarterChecklist maps to NoP45. Every other value, including any that
    /// are unlisted, is treated as an existing employee.
    /// </summary>
    private static StartingWorkForm MapFormProvided(FormProvided formProvided)
    {
        switch (formProvided)
        {
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.FormProvided.P45:
            {
                return StartingWorkForm.P45;
            }
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.FormProvided.StarterChecklist:
            {
                return StartingWorkForm.NoP45;
            }
            default:
            {
                return StartingWorkForm.ExistingEmployee;
            }
        }
    }

    /// <summary>
    /// Fortnight becomes TwoWeeks. A null or unlisted period returns null. This source enum is
    /// handled without a Year case, unlike MapPdsRatePeriod.
    /// </summary>
    private static SalaryEvery? MapPdsContractedHoursPeriod(ContractedHoursHoursPeriod? hoursPeriod)
    {
        switch (hoursPeriod)
        {
            case ContractedHoursHoursPeriod.Week:
            {
                return SalaryEvery.Week;
            }
            case ContractedHoursHoursPeriod.Fortnight:
            {
                return SalaryEvery.TwoWeeks;
            }
            case ContractedHoursHoursPeriod.FourWeeks:
            {
                return SalaryEvery.FourWeeks;
            }
            case ContractedHoursHoursPeriod.Month:
            {
                return SalaryEvery.Month;
            }
            default:
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The HasValue guard lets a null period fall straight through to null. A listed value returns
    /// early, and an unlisted one also ends at the final null.
    /// </summary>
    private static SalaryEvery? MapPdsRatePeriod(RateOfPayRatePeriod? ratePeriod)
    {
        if (ratePeriod.HasValue)
        {
            switch (ratePeriod.Value)
            {
                case RateOfPayRatePeriod.Week:
                {
                    return SalaryEvery.Week;
                }
                case RateOfPayRatePeriod.Fortnight:
                {
                    return SalaryEvery.TwoWeeks;
                }
                case RateOfPayRatePeriod.FourWeeks:
                {
                    return SalaryEvery.FourWeeks;
                }
                case RateOfPayRatePeriod.Month:
                {
                    return SalaryEvery.Month;
                }
                case RateOfPayRatePeriod.Year:
                {
                    return SalaryEvery.Year;
                }

            }
        }

        return null;
    }

    /// <summary>
    /// Always returns one entry labelled as a personal telephone, even when the source number is
    /// null.
    /// </summary>
    private static List<TelephoneNumber> MapPdsTelephoneNumbers(Anonymous5 src)
    {
        return
        [
             new TelephoneNumber
             {
                  Value = src.TelephoneNumber,
                  Name = CommonNames.PersonalTelephone
             }
         ];
    }

    /// <summary>
    /// Always returns one entry labelled as the online service email, even when the source email is
    /// null.
    /// </summary>
    private static List<EmailAddress> MapPdsEmailAddresses(Anonymous5 src)
    {
        return
        [
            new EmailAddress
            {
                Value = src.Email,
                Name = CommonNames.OnlineServiceEmail
            }
        ];
    }

    /// <summary>
    /// Each listed letter maps to the matching domain category. Any other value throws
    /// ArgumentOutOfRangeException, which aborts the Person map like an unknown gender does.
    /// </summary>
    private static NiCategory MapNiCategory(QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.NICategory niCategory)
    {
        switch (niCategory)
        {
            case NICategory.A:
                return QuaviTia.Payroll.Common.NiCategory.A;
            case NICategory.B:
                return QuaviTia.Payroll.Common.NiCategory.B;
            case NICategory.C:
                return QuaviTia.Payroll.Common.NiCategory.C;
            case NICategory.D:
                return QuaviTia.Payroll.Common.NiCategory.D;
            case NICategory.E:
                return QuaviTia.Payroll.Common.NiCategory.E;
            case NICategory.F:
                return QuaviTia.Payroll.Common.NiCategory.F;
            case NICategory.H:
                return QuaviTia.Payroll.Common.NiCategory.H;
            case NICategory.I:
                return QuaviTia.Payroll.Common.NiCategory.I;
            case NICategory.J:
                return QuaviTia.Payroll.Common.NiCategory.J;
            case NICategory.K:
                return QuaviTia.Payroll.Common.NiCategory.K;
            case NICategory.L:
                return QuaviTia.Payroll.Common.NiCategory.L;
            case NICategory.M:
                return QuaviTia.Payroll.Common.NiCategory.M;
            case NICategory.N:
                return QuaviTia.Payroll.Common.NiCategory.N;
            case NICategory.S:
                return QuaviTia.Payroll.Common.NiCategory.S;
            case NICategory.V:
                return QuaviTia.Payroll.Common.NiCategory.V;
            case NICategory.X:
                return QuaviTia.Payroll.Common.NiCategory.X;
            case NICategory.Z:
                return QuaviTia.Payroll.Common.NiCategory.Z;
            default:
                throw new ArgumentOutOfRangeException(nameof(niCategory));
        }
    }

    /// <summary>
    /// Returns display strings that end with a period, such as "The Rev." for TheRev. An unlisted
    /// title returns null instead of throwing.
    /// </summary>
    private static string? MapTitle(QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.Title title)
    {
        switch (title)
        {
            case Title.Mr:
                return "Mr.";
            case Title.Mrs:
                return "Mrs.";
            case Title.Miss:
                return "Miss.";
            case Title.Ms:
                return "Ms.";
            case Title.Dr:
                return "Dr.";
            case Title.Sir:
                return "Sir.";
            case Title.Prof:
                return "Prof.";
            case Title.TheRev:
                return "The Rev.";
            case Title.TheHon:
                return "The Hon.";
        }

        return null;
    }

    /// <summary>
    /// A non-director always gets a null start date, even if the source holds one. Every other
    /// director value passes the source date through with its time removed, and a missing date
    /// stays null.
    /// </summary>
    private static DateTime? MapDateDirectorshipBegan(Anonymous5 src)
    {
        if (src.Director == Director.NonDirector)
        {
            return null;
        }
        else
        {
            return src.DateDirectorshipBegan?.Date;
        }
    }

    /// <summary>
    /// Any unlisted director value falls back to NonDirector instead of throwing.
    /// </summary>
    private static DirectorStatus MapDirectorStatus(Director director)
    {
        switch (director)
        {
            case Director.Director:
                return DirectorStatus.Director;
            case Director.NonDirector:
                return DirectorStatus.NonDirector;
            case Director.DirectorTableMethod:
                return DirectorStatus.DirectorTableMethod;
            default:
                return DirectorStatus.NonDirector;
        }
    }

    /// <summary>
    /// An unlisted payment method returns null, which leaves the employment's payment method empty.
    /// </summary>
    private static EmployeePaymentMethod? MapPayMethod(PaymentMethod2 paymentMethod)
    {
        switch (paymentMethod)
        {
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.Bacs:
                return EmployeePaymentMethod.Bacs;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.Cash:
                return EmployeePaymentMethod.Cash;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.Cheque:
                return EmployeePaymentMethod.Cheque;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.CreditTransfer:
                return EmployeePaymentMethod.CreditTransfer;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.DirectBacs:
                return EmployeePaymentMethod.DirectBacs;
            case QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService.PaymentMethod2.SalaryPayments:
                return EmployeePaymentMethod.SalaryPayments;
        }
        return null;
    }

    /// <summary>
    /// An unlisted pay frequency returns null, which leaves the employment's payment frequency
    /// empty.
    /// </summary>
    private static EmployeePaymentPeriod? MapPayFrequency(PayFrequency payFrequency)
    {
        switch (payFrequency)
        {
            case PayFrequency.Annually:
                return EmployeePaymentPeriod.Annually;
            case PayFrequency.Fortnightly:
                return EmployeePaymentPeriod.Fortnightly;
            case PayFrequency.FourWeekly:
                return EmployeePaymentPeriod.FourWeekly;
            case PayFrequency.Monthly:
                return EmployeePaymentPeriod.Monthly;
            case PayFrequency.Weekly:
                return EmployeePaymentPeriod.Weekly;
        }
        return null;
    }

    /// <summary>
    /// A checklist is built only when the form provided is StarterChecklist, so at most one of P45
    /// and StarterChecklist is set on an employment.
    /// </summary>
    private static StarterChecklist? MapStarterCheckList(Anonymous5 src)
    {
        if (src.FormProvided != FormProvided.StarterChecklist)
        {
            return null;
        }

        // Starts as None so that an unlisted declaration keeps None after the switch.
        Statements statement = Statements.None;
        switch (src.StartingDeclaration)
        {
            case StartingDeclaration.StatementA:
                statement = Statements.A;
                break;
            case StartingDeclaration.StatementB:
                statement = Statements.B;
                break;
            case StartingDeclaration.StatementC:
                statement = Statements.C;
                break;
            case StartingDeclaration.None:
                statement = Statements.None;
                break;
        }

        // The loan fields use the same ContSlDed and ContPglDed tests as the Person map and the
        // P45, so all three report the same loan state.
        return new StarterChecklist
        {
            StudentLoanPlanType = MapStudentLoanPlanType(src.ContSlDed),
            NewEmploymentStartDate = src.EmploymentStartDate.Date,
            Statement = statement,
            HasStudentLoan = src.ContSlDed != ContSlDed.No,
            HasPostgraduateLoan = src.ContPglDed != ContPglDed.No

        };
    }
}
