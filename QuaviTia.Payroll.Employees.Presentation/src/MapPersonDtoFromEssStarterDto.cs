/*
 * Converts a self-service starter record into a payroll PersonDto in one pass. CreatePerson builds
 * the whole object graph from the starter's fields, and the static Map helpers translate each
 * service enum into its payroll counterpart, with a fallback for null or unmatched values. Only
 * after the person exists does it pass the employment's starter checklist or P45 to the matching
 * tax-code calculator, then copy the resulting tax code and week-1 basis back onto that
 * employment. The two calculators and the end-of-tax-year date are fixed at construction and
 * shared by every call. The public constructor derives them from an emergency tax code and a
 * tax-year start, while the internal one takes them as given.
 */
namespace QuaviTia.Payroll.Employees.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Services.WebServices.Interfaces.Dto;
    using Services.WebServices.Interfaces.Enums;
    using Shared.Presentation;
    using DirectorStatus = QuaviTia.Payroll.Common.DirectorStatus;
    using NiCategory = QuaviTia.Payroll.Common.NiCategory;
    using EssDirectorStatus = QuaviTia.Services.WebServices.Interfaces.Enums.DirectorStatus;
    using EssNiCategory = QuaviTia.Services.WebServices.Interfaces.Enums.NiCategory;
    using SalaryEvery = QuaviTia.Payroll.Common.SalaryEvery;
    using EssServices = QuaviTia.Services.WebServices.Interfaces.Enums.Services;

    /// <summary>
    ///     Maps an ESS starter to a person dto
    /// </summary>
    public class MapPersonDtoFromEssStarterDto : IPersonDtoMapper<EssStarterDto>
    {
        /// <summary>
        /// Consulted only when the starter supplied a starting statement, and given the checklist
        /// that CreatePerson has just built.
        /// </summary>
        private readonly IStarterChecklistTaxCodeCalculator _starterChecklistTaxCodeCalculator;

        /// <summary>
        /// Consulted only for P45 starters; its result can also carry a statement that replaces the
        /// one mapped from the starter's declaration.
        /// </summary>
        private readonly IP45TaxCodeCalculator _p45TaxCodeCalculator;
        /// <summary>
        /// Copied onto every P45 that is built. It is null when the public constructor gets no
        /// tax-year start, or when the internal constructor is called without one.
        /// </summary>
        private readonly DateTime? _endOfTaxYear;

        /// <summary>
        ///     Maps an ESS starter to a person dto
        /// </summary>
        public MapPersonDtoFromEssStarterDto(string emergencyTaxCode, DateTime? startOfTaxYear)
            : this(
                new StarterChecklistTaxCodeCalculator(emergencyTaxCode),
                new P45TaxCodeCalculator(emergencyTaxCode, startOfTaxYear),
                null)
        {
            // Runs after the chained constructor has stored null, so this assignment wins. Only
            // the year of the start is read, and its month and day are ignored: a start anywhere
            // in year Y gives the fifth of April of Y+1.
            _endOfTaxYear = startOfTaxYear.HasValue
                ? new DateTime(startOfTaxYear.Value.Year + 1, 4, 5)
                : (DateTime?)null;
        }
        /// <summary>
        /// Field initialisers run before either constructor body, so this value is set however the
        /// mapper is built. A plan-type-4 student loan whose employment starts before this date
        /// gets this date as its start instead.
        /// </summary>
        private readonly DateTime _loanPlanType4StartDate = new DateTime(2021, 4, 6);

        /// <summary>
        /// This is used so that specs can insert a test/spy calculator
        /// </summary>
        internal MapPersonDtoFromEssStarterDto(
            IStarterChecklistTaxCodeCalculator starterChecklistTaxCodeCalculator,
            IP45TaxCodeCalculator p45TaxCodeCalculator,
            DateTime? endOfTaxYear = null)
        {
            // Stored without a null check. A null calculator fails only when CreatePerson reaches
            // a starter with the matching form type.
            _starterChecklistTaxCodeCalculator = starterChecklistTaxCodeCalculator;
            _p45TaxCodeCalculator = p45TaxCodeCalculator;
            _endOfTaxYear = endOfTaxYear;
        }

        /// <summary>
        /// Create a Client Starter
        /// </summary>
        /// <param name="starterDto">The starter</param>
        /// <returns>A person dto</returns>
        public PersonDto CreatePerson(EssStarterDto starterDto)
        {
            // A null starter gives null rather than an exception.
            if (starterDto != null)
            {
                // The graph is built in full first because the tax-code step reads the checklist
                // or P45 back out of it. Bank accounts stay null when the starter has no bank
                // list. A veteran record exists only for category V, tested on the raw category. A
                // student loan exists unless ContSlDed is NonUsed, and a postgraduate loan exists
                // unless ContPglDed is NotInUsed; so a null value in either field still creates
                // the record.
                var person = new PersonDto
                {
                    Id = starterDto.Id,
                    StarterId = starterDto.Id,
                    Title = starterDto.Title.GetDescriptionFromValue(),
                    Forename = starterDto.Firstname,
                    Surname = starterDto.Surname,
                    Initials = InitialsHelper.GetInitials(starterDto.Firstname),
                    Gender = MapEssGenderToDto(starterDto.Gender),
                    MaritalStatus = MapEssMaritalStatusToDto(starterDto.MaritalStatus),
                    Addresses = new List<AddressDto>
                    {
                        new AddressDto
                        {
                            // Each child record gets a fresh Guid, so mapping the same starter
                            // twice yields different child ids. Only the person's Id and StarterId
                            // come from the starter, and both take the same value.
                            Id = Guid.NewGuid(),
                            Line1 = starterDto.Address1,
                            Line2 = starterDto.Address2,
                            Line3 = starterDto.Address3,
                            Line4 = starterDto.Address4,
                            Line5 = starterDto.Address5,
                            Postcode = starterDto.Postcode
                        }
                    },
                    TelephoneNumbers = new List<TelephoneNumberDto>
                    {
                        new TelephoneNumberDto
                        {
                            // Exactly one phone entry is created, even when the starter's number
                            // is null.
                            Id = Guid.NewGuid(),
                            Name = CommonNames.PersonalTelephone,
                            Value = starterDto.TelephoneNumber
                        }
                    },
                    DateOfBirth = starterDto.DateOfBirth,
                    EmailAddresses = new List<EmailAddressDto>
                    {
                        new EmailAddressDto
                        {
                            // The one starter email is stored twice, once under the personal name
                            // and once under the online-service name, each with its own id.
                            Id = Guid.NewGuid(),
                            Name = CommonNames.PersonalEmail,
                            Value = starterDto.Email
                        },
                        new EmailAddressDto
                        {
                            Id = Guid.NewGuid(),
                            Name = CommonNames.OnlineServiceEmail,
                            Value = starterDto.Email
                        }
                    },
                    NiNumber = starterDto.NiNumber,
                    NiCategory = MapEssNiCategoryToDto(starterDto.NiCategory),
                    BankAccounts = starterDto.Bank?.Select(b => new BankAccountDto
                    {
                        Id = Guid.NewGuid(),
                        Name = b.BankAccName,
                        AccountNumber = b.BankAccNumber,
                        SortCode = b.BankSortCode,
                        Bank = new BankDto
                        {
                            Name = b.BankName
                        }
                    }).ToList(),
                    HasVeteran = starterDto.NiCategory == EssNiCategory.CategoryV,
                    Veteran = starterDto.NiCategory != EssNiCategory.CategoryV
                        ? null
                        : new VeteranDto
                        {
                            Id = Guid.NewGuid(),
                            FirstDayOfCivilianEmployment = starterDto.CatVDate
                        },
                    Employments = new List<EmploymentDto>
                    {
                        new EmploymentDto()
                        {
                            // This is the only employment, which is why later code reaches it with
                            // First(). RtiId takes the Guid's "N" form (32 hex digits, no
                            // hyphens), keeps the first 16 and upper-cases them. The checklist and
                            // the P45 exclude each other because both are chosen by FormProvided,
                            // and any other form leaves both null. PrevTaxDistRef is split at
                            // slashes: "123/AB456" gives district "123" and reference "AB456".
                            // With no slash both stay null, and anything after a second slash is
                            // dropped. Null pay or tax to date becomes 0.
                            Id = Guid.NewGuid(),
                            StartDate = starterDto.EmploymentStartDate,
                            PaymentMethod = MapEssPayMethodToDto(starterDto.PayMethod),
                            PaymentFrequency = MapEssPayFrequencyToDto(starterDto.PayFrequency),
                            Salary = new SalaryDto
                            {
                                Id = Guid.NewGuid(),
                                Basic = starterDto.RateOfPay?.RateValue,
                                Frequency = MapEssRatePeriod(starterDto.RateOfPay?.RatePeriod),
                                ContractedHours = starterDto.ContractedHours?.HoursValue,
                                ContractedHoursFrequency = MapEssHoursPeriod(starterDto.ContractedHours?.HoursPeriod)
                            },
                            RtiId = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(),
                            RightToWork = RightToWorkConfirmStatus.Declared,
                            DirectorshipStartDate = starterDto.DateDirectorshipBegan,
                            DirectorStatus = MapEssDirStatusToDto(starterDto.Director),
                            HasServices = starterDto?.AwaitingServices?.Select(a => MapEssServiceTypeToDto(a)).ToList(),
                            StartingWorkForm = MapEssStarterFormToDto(starterDto.FormProvided),
                            StarterChecklist = starterDto.FormProvided == FormProvidedEnum.StartStatement
                                ? new StarterChecklistDto
                                {
                                    Id = Guid.NewGuid(),
                                    NewEmploymentStartDate = starterDto.EmploymentStartDate,
                                    Statement = MapEssStatementsToDto(starterDto.StartingDeclaration),
                                    HasPostgraduateLoan = starterDto.ContPglDed == ContPglDedEnum.InUsed,
                                    HasStudentLoan = starterDto.ContSlDed != ContSlDedEnum.NonUsed,
                                    StudentLoanPlanType = MapEssSLPlanTypeToDto(starterDto.ContSlDed)
                                }
                                : null,
                            P45 = starterDto.FormProvided == FormProvidedEnum.P45
                                ? new P45Dto
                                {
                                    Id = Guid.NewGuid(),
                                    Statement = MapEssStatementsToDto(starterDto.StartingDeclaration),
                                    NewEmploymentStartDate = starterDto.EmploymentStartDate,
                                    PreviousEmploymentEndDate = starterDto.DateLeftPrevEmp,
                                    PreviousEmploymentTaxCode = starterDto.TaxCode,
                                    PreviousEmploymentWeek1Basis = starterDto.W1M1,
                                    PreviousEmploymentTaxDistrict =
                                        starterDto.PrevTaxDistRef != null && starterDto.PrevTaxDistRef.Contains('/')
                                            ? starterDto.PrevTaxDistRef.Split('/')[0]
                                            : null,
                                    PreviousEmploymentTaxReference =
                                        starterDto.PrevTaxDistRef != null && starterDto.PrevTaxDistRef.Contains('/')
                                            ? starterDto.PrevTaxDistRef.Split('/')[1]
                                            : null,
                                    P45Gross = starterDto.TotalPayTD ?? 0,
                                    P45Tax = starterDto.TotalTaxTD ?? 0,
                                    HasPostgraduateLoan = starterDto.ContPglDed == ContPglDedEnum.InUsed,
                                    HasStudentLoan = starterDto.ContSlDed != ContSlDedEnum.NonUsed,
                                    StudentLoanPlanType = MapEssSLPlanTypeToDto(starterDto.ContSlDed),
                                    EndOfTaxYear = _endOfTaxYear
                                }
                                : null
                        }
                    },
                    StudentLoan = starterDto.ContSlDed == ContSlDedEnum.NonUsed
                        ? null
                        : new StudentLoanDto
                        {
                            Id = Guid.NewGuid(),
                            StartDate = starterDto.ContSlDed == ContSlDedEnum.Type4 && starterDto.EmploymentStartDate < _loanPlanType4StartDate ? _loanPlanType4StartDate : starterDto.EmploymentStartDate
                        },
                    PostGraduateLoan = starterDto.ContPglDed == ContPglDedEnum.NotInUsed
                        ? null
                        : new PostGraduateLoanDto
                        {
                            Id = Guid.NewGuid(),
                            StartDate = starterDto.EmploymentStartDate
                        }
                };
                // A starter with neither form keeps this empty result, so the employment's Tax and
                // Week1Basis get whatever an unset TaxCodeDto holds.
                var taxCodeResult = new TaxCodeDto();
                if (starterDto.FormProvided == FormProvidedEnum.StartStatement)
                {
                    // The checklist is not null here, because it was built under the same
                    // FormProvided test.
                    taxCodeResult = _starterChecklistTaxCodeCalculator.CalculateTaxCode(person.Employments.First().StarterChecklist);
                }
                else if (starterDto.FormProvided == FormProvidedEnum.P45)
                {
                    // Besides the P45, the calculator also receives the new employment's start
                    // date.
                    taxCodeResult = _p45TaxCodeCalculator.CalculateTaxCode(
                        person.Employments.First().P45,
                        starterDto.EmploymentStartDate);
                    // A statement returned by the calculator overwrites the one mapped from the
                    // starting declaration. Without one, the mapped statement stays.
                    if (taxCodeResult.Statement.HasValue)
                        person.Employments.First().P45.Statement = taxCodeResult.Statement.Value;
                }

                // Copied after both branches, so every starter leaves with its employment's tax
                // fields set from taxCodeResult.
                person.Employments.First().Tax = taxCodeResult.TaxCode;
                person.Employments.First().Week1Basis = taxCodeResult.NonCumulativeBasis;

                return person;
            }

            return null;
        }

        /// <summary>
        /// Null and NotRecorded give NotRecorded, and Female gives Female. Every other value gives
        /// Male.
        /// </summary>
        internal static Gender MapEssGenderToDto(GenderEnum? gender)
        {
            if (!gender.HasValue || gender.Value == GenderEnum.NotRecorded)
            {
                return Gender.NotRecorded;
            }

            return gender.Value == GenderEnum.Female ? Gender.Female : Gender.Male;
        }

        /// <summary>
        /// Translates case by case into the payroll category. A null value, or one without a case,
        /// falls through to A below. Category V is also tested directly in CreatePerson for the
        /// veteran fields, independent of this result.
        /// </summary>
        internal static NiCategory MapEssNiCategoryToDto(EssNiCategory? niCat)
        {
            if (niCat != null)
                switch (niCat.Value)
                {
                    case EssNiCategory.CategoryA:
                        return NiCategory.A;
                    case EssNiCategory.CategoryB:
                        return NiCategory.B;
                    case EssNiCategory.CategoryC:
                        return NiCategory.C;
                    case EssNiCategory.CategoryH:
                        return NiCategory.H;
                    case EssNiCategory.CategoryJ:
                        return NiCategory.J;
                    case EssNiCategory.CategoryL:
                        return NiCategory.L;
                    case EssNiCategory.CategoryM:
                        return NiCategory.M;
                    case EssNiCategory.CategoryS:
                        return NiCategory.S;
                    case EssNiCategory.CategoryINonCont:
                        return NiCategory.INonCalc;
                    case EssNiCategory.CategoryJNonCont:
                        return NiCategory.JNonCalc;
                    case EssNiCategory.CategoryZeroRated:
                        return NiCategory.Z;
                    case EssNiCategory.CategoryAZeroRated:
                        return NiCategory.AZeroRated;
                    case EssNiCategory.CategoryHZeroRated:
                        return NiCategory.HZeroRated;
                    case EssNiCategory.CategoryF:
                        return NiCategory.F;
                    case EssNiCategory.CategoryX:
                        return NiCategory.X;
                    case EssNiCategory.CategoryV:
                        return NiCategory.V;
                    case EssNiCategory.CategoryI:
                        return NiCategory.I;
                }

            // Reached both for null and for any category without a case, so neither can be told
            // apart from a real category A.
            return NiCategory.A;
        }

        /// <summary>
        /// A null or unmatched status gives Dcp, the same result as an explicit DissolvedCp.
        /// </summary>
        internal static MaritalStatus MapEssMaritalStatusToDto(MaritalStatusEnum? maritalStatus)
        {
            if (maritalStatus != null)
                switch (maritalStatus.Value)
                {
                    case MaritalStatusEnum.Single:
                        return MaritalStatus.Single;
                    case MaritalStatusEnum.Married:
                        return MaritalStatus.Married;
                    case MaritalStatusEnum.Divorced:
                        return MaritalStatus.Divorced;
                    case MaritalStatusEnum.Widowed:
                        return MaritalStatus.Widowed;
                    case MaritalStatusEnum.CivilPartnership:
                        return MaritalStatus.CivilPartnership;
                    case MaritalStatusEnum.DissolvedCp:
                        return MaritalStatus.Dcp;
                }

            return MaritalStatus.Dcp;
        }

        /// <summary>
        /// A null or unmatched method gives NotApplicable, the same result as an explicit
        /// NotApplicable.
        /// </summary>
        internal static EmployeePaymentMethod MapEssPayMethodToDto(PayMethodEnum? payMethod)
        {
            if (payMethod != null)
                switch (payMethod.Value)
                {
                    case PayMethodEnum.BACS:
                        return EmployeePaymentMethod.Bacs;
                    case PayMethodEnum.Cash:
                        return EmployeePaymentMethod.Cash;
                    case PayMethodEnum.Cheque:
                        return EmployeePaymentMethod.Cheque;
                    case PayMethodEnum.NotApplicable:
                        return EmployeePaymentMethod.NotApplicable;
                    case PayMethodEnum.Hand:
                        return EmployeePaymentMethod.ByHand;
                    case PayMethodEnum.Credit:
                        return EmployeePaymentMethod.CreditTransfer;
                }

            return EmployeePaymentMethod.NotApplicable;
        }

        /// <summary>
        /// A null or unmatched frequency gives Unknown rather than a default period.
        /// </summary>
        internal static EmployeePaymentPeriod MapEssPayFrequencyToDto(PayFrequencyEnum? payFreq)
        {
            if (payFreq != null)
                switch (payFreq.Value)
                {
                    case PayFrequencyEnum.Weekly:
                        return EmployeePaymentPeriod.Weekly;
                    case PayFrequencyEnum.Fortnightly:
                        return EmployeePaymentPeriod.Fortnightly;
                    case PayFrequencyEnum.FourWeekly:
                        return EmployeePaymentPeriod.FourWeekly;
                    case PayFrequencyEnum.Monthly:
                        return EmployeePaymentPeriod.Monthly;
                    case PayFrequencyEnum.Ntc:
                        return EmployeePaymentPeriod.Ntc;
                }

            return EmployeePaymentPeriod.Unknown;
        }

        /// <summary>
        /// Returns null rather than a default when the period is null or has no case, which leaves
        /// the salary frequency unset. Hour has a case here but not in MapEssHoursPeriod.
        /// </summary>
        internal static SalaryEvery? MapEssRatePeriod(RatePeriodEnum? ratePeriod)
        {
            if (ratePeriod != null)
                switch (ratePeriod.Value)
                {
                    case RatePeriodEnum.Hour:
                        return SalaryEvery.Hour;
                    case RatePeriodEnum.Day:
                        return SalaryEvery.Day;
                    case RatePeriodEnum.Week:
                        return SalaryEvery.Week;
                    case RatePeriodEnum.Fortnight:
                        return SalaryEvery.FourWeeks;
                    case RatePeriodEnum.Year:
                        return SalaryEvery.Year;
                }

            return null;
        }

        /// <summary>
        /// Works like MapEssRatePeriod but has no hour case, so a null or unlisted hours period
        /// gives null and leaves the contracted-hours frequency unset.
        /// </summary>
        internal static SalaryEvery? MapEssHoursPeriod(HoursPeriodEnum? hoursPeriod)
        {
            if (hoursPeriod != null)
                switch (hoursPeriod.Value)
                {
                    case HoursPeriodEnum.Day:
                        return SalaryEvery.Day;
                    case HoursPeriodEnum.Week:
                        return SalaryEvery.Week;
                    case HoursPeriodEnum.Fortnight:
                        return SalaryEvery.FourWeeks;
                    case HoursPeriodEnum.Year:
                        return SalaryEvery.Year;
                }

            return null;
        }

        /// <summary>
        /// A null or unmatched status gives NonDirector.
        /// </summary>
        internal static DirectorStatus MapEssDirStatusToDto(EssDirectorStatus? dirStatus)
        {
            if (dirStatus != null)
                switch (dirStatus.Value)
                {
                    case EssDirectorStatus.No:
                        return DirectorStatus.NonDirector;
                    case EssDirectorStatus.Active:
                        return DirectorStatus.Director;
                    case EssDirectorStatus.Inactive:
                        return DirectorStatus.Inactive;
                }

            return DirectorStatus.NonDirector;
        }

        /// <summary>
        /// Takes a non-nullable value, called once per entry of AwaitingServices. An unmatched
        /// service falls back to Court, which makes it indistinguishable from a real court order.
        /// </summary>
        internal static ServiceType MapEssServiceTypeToDto(EssServices essService)
        {
            switch (essService)
            {
                case EssServices.AttachmentOrderCourtOrder:
                    return ServiceType.Court;
                case EssServices.AttachmentOrderStudentLoan:
                    return ServiceType.StudentLoanCollection;
                case EssServices.AttachmentOrderBeis:
                    return ServiceType.BeisOrder;
                case EssServices.AttachmentOrderChildSupport:
                    return ServiceType.ChildMaintenance;
                case EssServices.AttachmentOrderOtherDeduction:
                    return ServiceType.OthDeduction;
            }

            return ServiceType.Court;
        }

        /// <summary>
        /// A null form or any other form gives ExistingEmployee, which matches neither a checklist
        /// nor a P45 being built.
        /// </summary>
        internal static StartingWorkForm MapEssStarterFormToDto(FormProvidedEnum? form)
        {
            if (form != null)
                switch (form)
                {
                    case FormProvidedEnum.P45:
                        return StartingWorkForm.P45;
                    case FormProvidedEnum.StartStatement:
                        return StartingWorkForm.NoP45;
                }

            return StartingWorkForm.ExistingEmployee;
        }

        /// <summary>
        /// A null or unmatched declaration gives None. CreatePerson uses this for both the
        /// checklist and the P45, and for a P45 the calculator's statement may later replace the
        /// result.
        /// </summary>
        internal static Statements MapEssStatementsToDto(StartingDeclarationEnum? declaration)
        {
            if (declaration != null)
                switch (declaration)
                {
                    case StartingDeclarationEnum.StatementA:
                        return Statements.A;
                    case StartingDeclarationEnum.StatementB:
                        return Statements.B;
                    case StartingDeclarationEnum.StatementC:
                        return Statements.C;
                }

            return Statements.None;
        }

        /// <summary>
        /// NonUsed, null or any unmatched plan gives None.
        /// </summary>
        internal static StudentLoanPlanType MapEssSLPlanTypeToDto(ContSlDedEnum? planType)
        {
            if (planType != null)
                switch (planType)
                {
                    case ContSlDedEnum.Type1:
                        return StudentLoanPlanType.Plan1;
                    case ContSlDedEnum.Type2:
                        return StudentLoanPlanType.Plan2;
                    // Type4 also triggers the student-loan start-date floor in CreatePerson, which
                    // compares the raw ContSlDed value rather than this result.
                    case ContSlDedEnum.Type4:
                        return StudentLoanPlanType.Plan4;
                    case ContSlDedEnum.Type5:
                        return StudentLoanPlanType.Plan5;
                }

            return StudentLoanPlanType.None;
        }
    }
}
