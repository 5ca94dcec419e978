/*
 * Registers the AutoMapper maps that convert between the payroll database rows (the Models.Sgtbl
 * types) and the domain types for departments, tax code history, people, P45 figures and salaries.
 * Reading an employee starts at the employee-details map. That map fills most of Person directly
 * and draws the remaining members through IncludeMembers from the personal and bank account maps,
 * and the personal map in turn includes the picture map. Writing goes through the reverse maps,
 * where many columns come from resolvers that receive the mapping context, so what gets written
 * depends on the context the caller maps with. The payment maps at the end turn a Salary into a
 * single-hour payment row with a year-to-date row.
 */
namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    using AutoMapper;
    using QuaviTia.Common.Domain.Logic;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Employees.HR.Persistence.Extensions;
    using QuaviTia.Payroll.Employees.HR.Domain.Services.Reporting.CalculationClasses;
    using QuaviTia.Payroll.Employees.HR.Domain.Services.Reporting.Interfaces;
    using QuaviTia.Payroll.Employees.HR.Domain.Services.Tax;
    using QuaviTia.Payroll.Domain.Core.Service;    
    using System;
    using System.Linq;
    using QuaviTia.Payroll.Employees.HR.Domain.Services.PersonInstance.Reporting;
    using QuaviTia.Payroll.Employees.HR.Domain.Services;
    using Models = QuaviTia.Payroll.Persistence.Models;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Employees.HR.Domain.Services.Integration.Fps;

    public partial class PersonProfile : Profile
    {
        /// <summary>
        /// Every map is registered once, when AutoMapper builds its configuration from this
        /// profile. In each chain, the calls after ReverseMap configure only the reverse direction,
        /// so the ForPath, Condition, AfterMap and ForAllOtherMembers settings placed there leave
        /// the forward map as declared before it. All the resolvers that take ctx on the details
        /// map read from the same ResolutionContext. PreviousTaxRef and PreviousTaxDistrict are
        /// taken straight from that context through GetConfigValue, under those exact key names.
        /// </summary>
        public PersonProfile()
        {
            // Both members are copied unchanged, and this profile declares no reverse map for
            // departments, so it only reads department rows.
            CreateMap<Models.SgtblDepartment, Department>()
                .ForMember(e => e.DepartmentName, opt => opt.MapFrom(x => x.DepartmentName))
                .ForMember(e => e.DepartmentReference, opt => opt.MapFrom(x => x.DepartmentReference));

            // Id is ignored in both directions, so the key on the row and the key on the domain
            // object are never copied across and keep whatever the destination already holds. The
            // other four columns, including the week 1 basis flag, map one to one each way.
            CreateMap<Models.SgtblTaxCodeHistory, TaxCodeHistory>()
                .ForMember(e => e.Id, opt => opt.Ignore())
                .ForMember(e => e.Reference, opt => opt.MapFrom(x => x.Reference))
                .ForMember(e => e.TaxCodeDate, opt => opt.MapFrom(x => x.TaxCodeDate))
                .ForMember(e => e.TaxCode, opt => opt.MapFrom(x => x.TaxCode))
                .ForMember(e => e.Wk1BasisFlag, opt => opt.MapFrom(x => x.Wk1BasisFlag))
                .ReverseMap()
                .ForPath(sgtblTch => sgtblTch.Id, opt => opt.Ignore())
                .ForPath(sgtblTch => sgtblTch.Reference, opt => opt.MapFrom(tch => tch.Reference))
                .ForPath(sgtblTch => sgtblTch.TaxCodeDate, opt => opt.MapFrom(tch => tch.TaxCodeDate))
                .ForPath(sgtblTch => sgtblTch.TaxCode, opt => opt.MapFrom(tch => tch.TaxCode))
                .ForPath(sgtblTch => sgtblTch.Wk1BasisFlag, opt => opt.MapFrom(tch => tch.Wk1BasisFlag));

            // SetEffectiveDate runs as a BeforeMap hook in both directions, so it acts before
            // ResolveEmployments or any reverse resolver. HasStudentLoan and HasPostgraduateLoan
            // are true only when the matching from-date has a value, and HasVeteran only when
            // Nicat is exactly "V". In reverse, columns read straight from Employments use only
            // its first entry and fall back to false or null when the list is null or empty. Uuid
            // is Id in "B" format, upper-cased. StarterForFps is set true only when StarterId is
            // not its default, otherwise left untouched. MapTaxCodeHistory runs after all columns.
            CreateMap<Models.SgtblEmployeeDetails, Person>()
                .BeforeMap((src, dest, ctx) => SetEffectiveDate(src, dest.Employments))
                .ForMember(e => e.NiCategory, opt => opt.MapFrom(ed => NICategoryHelper.MapFromDatabase(ed.Nicat)))
                .ForMember(e => e.Employments, opt => opt.MapFrom(ResolveEmployments))
                .ForMember(e => e.EmailAddresses, opt => opt.MapFrom(ed => BuildEmailList(ed.SgtblEmployeePersonal.EmailAddress, ed.ElectronicPayslipsEmail, ed.SgtblEmployeeDocumentHosting.Login)))
                .ForMember(e => e.Apprenticeship, opt => opt.MapFrom(ResolveApprenticeship))
                .ForMember(e => e.HasApprenticeship, opt => opt.MapFrom(ed => ed.Apprentice))
                .ForMember(e => e.Id, opt => opt.MapFrom(ResolvePayeRef))
                .ForMember(e => e.StudentLoan, opt => opt.MapFrom(ResolveStudentLoan))
                .ForMember(e => e.HasStudentLoan, opt => opt.MapFrom(ed => ed.SlrfromDate.HasValue))
                .ForMember(e => e.PostGraduateLoan, opt => opt.MapFrom(ResolvePostGraduateLoan))
                .ForMember(e => e.HasPostgraduateLoan, opt => opt.MapFrom(ed => ed.PglrfromDate.HasValue))
                .ForMember(e => e.HasVeteran, opt => opt.MapFrom(ep => ep.Nicat == "V"))
                .ForMember(e => e.Veteran, opt => opt.MapFrom(ResolveVeteran))
                .ForMember(e => e.NonUKWorker, opt => opt.MapFrom(x => x.NonUkworker))
                .ForMember(e => e.WageVerificationStatus, opt => opt.MapFrom(x => x.SgtblEmployeeDocumentHosting.WageVerificationStatus))
                .ForMember(e => e.TelephoneNumbers, opt => opt.MapFrom(ed => BuildTelephoneNumberList(ed.SgtblEmployeePersonal.Telephone, ed.SgtblEmployeePersonal.MobileTelephone)))
                .IncludeMembers(dest => dest.SgtblEmployeePersonal, dest => dest.SgtblEmployeeBankAccount)
                .ReverseMap()
                .BeforeMap((src, dest, ctx) => SetEffectiveDate(dest, src.Employments))
                .ForMember(ed => ed.Nicat, opt => opt.MapFrom(e => NICategoryHelper.MapToDatabase(e.NiCategory)))
                .ForPath(ed => ed.Uuid, opt => opt.MapFrom(e => e.Id.ToString("B").ToUpperInvariant()))
                .ForPath(ed => ed.PaymentMethod, opt => opt.MapFrom(ResolvePaymentMethod))
                .ForPath(ed => ed.PaymentPeriod, opt => opt.MapFrom(ResolvePaymentPeriod))
                .ForPath(ed => ed.Wk1BasisFlag, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().Week1Basis))
                .ForPath(ed => ed.SgtblEmployeePersonal.WorksNumber, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 ? e.Employments.First().WorksNumber : null))
                .ForPath(ed => ed.Sensitivity, opt => opt.MapFrom(ep => SetSensitivity(ep.SecurityIndicator)))
                .ForPath(ed => ed.StarterForFps, opt => opt
                    .Condition(ed => ed.Source.StarterId != default)
                    .MapFrom(e => true))
                .ForPath(ed => ed.MinimumWageChk, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 && e.Employments.First().AssessedMinimumWage))
                .ForPath(ed => ed.SgtblEmployeePersonal.RightToWorkConfirmStatus, opt => opt.MapFrom(x => x.RightToWorkConfirmStatus))
                .ForPath(ed => ed.InitialForm, opt => opt.MapFrom(ResolveInitialForm))
                .ForPath(ed => ed.P46Statements, opt => opt.MapFrom(ResolveP46Statement))
                .ForPath(ed => ed.P45StarterDeclaration, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStarterDeclaration(src)))
                .ForPath(ed => ed.PreviousTaxRef, opt => opt.MapFrom((src, dst, destMember, ctx) => ctx.GetConfigValue("PreviousTaxRef")))
                .ForPath(ed => ed.PreviousTaxDistrict, opt => opt.MapFrom((src, dst, destMember, ctx) => ctx.GetConfigValue("PreviousTaxDistrict")))
                .ForPath(ed => ed.Wk1BasisFlagPrevEmployment, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePrevEmployWk1Basis(ctx)))
                .ForPath(ed => ed.DateLeftPrevEmployment, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveDateLeftPrevEmployment(ctx)))
                .ForPath(ed => ed.TaxCodePrevEmployment, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePrevEmployTaxCode(ctx)))
                .ForPath(ed => ed.StudentLoanPlanType, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStudentLoanPlanType(ctx)))
                .ForPath(ed => ed.SlrfromDate, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStudentLoanFromDate(ctx)))
                .ForPath(ed => ed.SlrtoDate, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStudentLoanToDate(ctx)))
                .ForPath(ed => ed.Slrpriority, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStudentLoanPriority(ctx)))
                .ForPath(ed => ed.SlrprotEarnings, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveStudentLoanProtectedEarnings(ctx)))
                .ForPath(ed => ed.PglrfromDate, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePostGraduateLoanFromDate(ctx)))
                .ForPath(ed => ed.PglrtoDate, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePostGraduateLoanToDate(ctx)))
                .ForPath(ed => ed.Pglrpriority, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePostGraduateLoanPriority(ctx)))
                .ForPath(ed => ed.PglrprotEarnings, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePostGraduateProtectedEarnings(ctx)))
                .ForPath(ed => ed.FirstCivilianEmployment, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveFirstCivilianEmploymentDate(ctx)))
                .ForPath(ed => ed.JobTitle, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 ? e.Employments.First().JobTitle : null))
                .ForPath(ed => ed.PayrollId, opt => opt.MapFrom(e => e.Employments != null && e.Employments.Count > 0 ? e.Employments.First().RtiId : null))
                .ForPath(ed => ed.BasicSalary, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveBasicSalary(ctx)))
                .ForPath(ed => ed.SalaryEvery, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveSalaryEvery(ctx)))
                .ForPath(ed => ed.ContractedHours, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveContractedHours(ctx)))
                .ForPath(ed => ed.ContractedHoursFrequency, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveContractedHoursFrequency(ctx)))
                .ForPath(ed => ed.SgtblEmployeeCumulative, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveCumulative(ctx)))
                .ForPath(ed => ed.SgtblEmployeeDocumentHosting.Upload, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveUploadToHostingAgent(ctx)))
                .ForPath(ed => ed.SgtblEmployeeDocumentHosting.EnableTimesheets, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveEnableTimesheets(ctx)))
                .ForPath(ed => ed.SgtblEmployeeDocumentHosting.Login, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveProviderLogin(ctx)))
                .ForPath(ed => ed.SgtblEmployeePayment, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolvePaymentOption(ctx)))
                .ForPath(ed => ed.SgtblEmployeeQdpattern, opt => opt.MapFrom((src, dst, destMember, ctx) => ResolveQuickdateSummary(ctx)))
                .AfterMap(MapTaxCodeHistory);

            // Initials fall back to InitialsHelper.GetInitials of the forename whenever the value
            // is null or empty, in both directions. Deceased reads as true only for the code "D",
            // while the reverse direction goes through ResolveEnum. Going back, names and title
            // are trimmed. Address columns come from the first address only and become empty
            // strings when there is none. Work dates use ResolvePrimaryEmployementEffective with
            // ConvertToSqlMinValue, and the end date comes from GetEffectiveLeavingDate of the
            // leaving and payroll leaving dates. DateDirshipBegan is written only when the first
            // employment's director status is not None.
            CreateMap<Models.SgtblEmployeePersonal, QuaviTia.Payroll.Domain.Core.Model.Person>()
                .ForMember(e => e.Reference, opt => opt.MapFrom(ep => ep.Reference))
                .ForMember(e => e.Initials, opt => opt.MapFrom(ep => string.IsNullOrEmpty(ep.Initials) ? InitialsHelper.GetInitials(ep.Forename) : ep.Initials))
                .ForMember(e => e.Gender, opt => opt.MapFrom(ResolveEnum))
                .ForMember(e => e.MaritalStatus, opt => opt.MapFrom(ResolveEnum))
                .ForMember(e => e.DateOfBirth, opt => opt.MapFrom(ep => ep.DateOfBirth))
                .ForMember(e => e.PreviousSurname, opt => opt.MapFrom(ep => ep.PreviousSurname))
                .ForMember(e => e.Surname, opt => opt.MapFrom(ep => ep.Surname))
                .ForMember(e => e.Forename, opt => opt.MapFrom(ep => ep.Forename))
                .ForMember(e => e.Title, opt => opt.MapFrom(ep => ep.Title))
                .ForMember(e => e.Nationality, opt => opt.MapFrom(ep => ep.Nationality))
                .ForMember(e => e.NiNumber, opt => opt.MapFrom(ep => ep.Ninumber))
                .ForMember(e => e.Deceased, opt => opt.MapFrom(ep => ep.Deceased == "D"))
                .ForMember(e => e.Addresses, opt => opt.MapFrom(ResolveAddresses))
                .ForMember(e => e.EthnicOrigin, opt => opt.MapFrom(ep => ep.EthnicOrigin))
                .ForMember(e => e.HasDisability, opt => opt.MapFrom(e => e.Disabled))
                .IncludeMembers(dest => dest.SgtblEmployeePicture)
                .ReverseMap()
                .ForPath(ep => ep.Reference, opt => opt.MapFrom(e => e.Reference))
                .ForPath(ep => ep.Initials, opt => opt.MapFrom(e => string.IsNullOrEmpty(e.Initials) ? InitialsHelper.GetInitials(e.Forename) : e.Initials))
                .ForPath(ep => ep.Gender, opt => opt.MapFrom(e => e.Gender))
                .ForPath(ep => ep.Surname, opt => opt.MapFrom(e => e.Surname.Trim()))
                .ForPath(ep => ep.Forename, opt => opt.MapFrom(e => e.Forename.Trim()))
                .ForPath(ep => ep.PreviousSurname, opt => opt.MapFrom(e => e.PreviousSurname.Trim()))
                .ForPath(ep => ep.Title, opt => opt.MapFrom(e => e.Title.Trim()))
                .ForPath(ep => ep.Deceased, opt => opt.MapFrom(ResolveEnum))
                .ForPath(ep => ep.Telephone, opt => opt.MapFrom(ResolveTelephoneNumber))
                .ForPath(ep => ep.MobileTelephone, opt => opt.MapFrom(ResolveMobileNumber))
                .ForPath(ep => ep.EmailAddress, opt => opt.MapFrom(ResolveEmailAddress))
                .ForPath(ep => ep.MaritalStatus, opt => opt.MapFrom(ResolveEnum))
                .ForPath(ep => ep.Address1, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Line1 : string.Empty))
                .ForPath(ep => ep.Address2, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Line2 : string.Empty))
                .ForPath(ep => ep.Address3, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Line3 : string.Empty))
                .ForPath(ep => ep.Address4, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Line4 : string.Empty))
                .ForPath(ep => ep.Address5, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Line5 : string.Empty))
                .ForPath(ep => ep.Postcode, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().Postcode : string.Empty))
                .ForPath(ep => ep.CountryCode, opt => opt.MapFrom(e => e.Addresses != null && e.Addresses.Count > 0 ? e.Addresses.First().CountryCode : string.Empty))
                .ForPath(ep => ep.WorkStartDate, opt => opt.MapFrom((src, dest, destMember, ctx) => ResolvePrimaryEmployementEffective(ctx, x => x.AppointmentDate, ConvertToSqlMinValue)))
                .ForPath(ep => ep.QdpatternStartDate, opt => opt.MapFrom((src, dest, destMember, ctx) => ResolvePrimaryEmployementEffective(ctx, x => x.QuickDateStartDate, ConvertToSqlMinValue)))
                .ForPath(ep => ep.WorkEndDate, opt => opt.MapFrom((src, dest, destMember, ctx) => ResolvePrimaryEmployementEffective(ctx, x => GetEffectiveLeavingDate(x.LeavingDate, x.PayrollLeavingDate), ConvertToSqlMinValue)))
                .ForPath(ep => ep.DirectorStatus, opt => opt.MapFrom(ResolveDirectorStatus))
                .ForPath(ep => ep.DateDirshipBegan, opt => opt.Condition(p => p.Source?.Employments != null && p.Source.Employments.Count > 0 && p.Source.Employments.First().DirectorStatus != QuaviTia.Payroll.Domain.Core.Model.DirectorStatus.None)
                    .MapFrom(p => p.Employments.First().DirectorshipStartDate))
                .ForPath(ep => ep.Sensitivity, opt => opt.MapFrom(e => e.SecurityIndicator));

            // The forward map relies on AutoMapper's same-name convention with no member settings.
            // The settings after ReverseMap apply only to writing. Writing copies just
            // EndOfTaxYear, P45Gross and P45Tax onto the cumulative row and ignores every other
            // column. SetPassthruValues then runs after those three are set, receiving the P45 as
            // source and the cumulative row as destination.
            CreateMap<Models.SgtblEmployeeCumulative, P45>()
                .ReverseMap()
                .AfterMap((src, dest) => SetPassthruValues(src, dest))
                .ForPath(sgtblEcv => sgtblEcv.EndOfTaxYear, opt => opt.MapFrom(p45 => p45.EndOfTaxYear))
                .ForPath(sgtblEcv => sgtblEcv.P45Gross, opt => opt.MapFrom(p45 => p45.P45Gross))
                .ForPath(sgtblEcv => sgtblEcv.P45Tax, opt => opt.MapFrom(p45 => p45.P45Tax))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Builds the domain bank account list from the whole bank account row through
            // BankAccountMappingHelper. This is the map the employee-details map reaches through
            // IncludeMembers when it fills BankAccounts.
            CreateMap<Models.SgtblEmployeeBankAccount, QuaviTia.Payroll.Domain.Core.Model.Person>()
                .ForMember(e => e.BankAccounts, opt => opt.MapFrom(src => BankAccountMappingHelper.BuildEmployeeBankAccounts(src)));

            // Only the first two accounts are written: the first to the plain columns and the
            // second to the Second columns. PreCondition is checked before the source expression
            // is evaluated, which keeps First() and Skip(1).First() from running on a null or
            // too-short list; when it fails, the column is left untouched. For example, one
            // account fills SortCode but leaves SecondSortCode alone. Bank name and telephone also
            // need Bank to be non-null, and the address columns also need its Address. BACS
            // reference, IBAN and BIC are ignored for the first account but mapped for the second.
            CreateMap<QuaviTia.Payroll.Domain.Core.Model.Person, Models.SgtblEmployeeBankAccount>()
                .ForMember(x => x.SortCode, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()).MapFrom(b => b.BankAccounts.First().SortCode))
                .ForMember(x => x.BankAcctName, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()).MapFrom(b => b.BankAccounts.First().Name))
                .ForMember(x => x.BankAcctNumber, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()).MapFrom(b => b.BankAccounts.First().AccountNumber))
                .ForMember(x => x.BankAcctType, opt => opt.MapFrom(ResolveEnum))
                .ForMember(x => x.Bacsreference, opt => opt.Ignore())
                .ForMember(x => x.Iban, opt => opt.Ignore())
                .ForMember(x => x.BldSocNumber, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any()).MapFrom(b => b.BankAccounts.First().RollNumber))
                .ForMember(x => x.Bic, opt => opt.Ignore())
                .ForMember(x => x.BankName, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null).MapFrom(b => b.BankAccounts.First().Bank.Name))
                .ForMember(x => x.BankAddress1, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Line1))
                .ForMember(x => x.BankAddress2, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Line2))
                .ForMember(x => x.BankAddress3, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Line3))
                .ForMember(x => x.BankAddress4, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Line4))
                .ForMember(x => x.BankAddress5, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Line5))
                .ForMember(x => x.BankPostcode, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.Address != null).MapFrom(b => b.BankAccounts.First().Bank.Address.Postcode))
                .ForMember(x => x.BankTelephone, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Any() && p.BankAccounts.First().Bank != null && p.BankAccounts.First().Bank.TelephoneNumbers != null).MapFrom(b => b.BankAccounts.First().Bank.TelephoneNumbers.FirstOrDefault().Value))
                .ForMember(x => x.SecondSortCode, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().SortCode))
                .ForMember(x => x.SecondBankAcctName, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().Name))
                .ForMember(x => x.SecondBankAcctNumber, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().AccountNumber))
                .ForMember(x => x.SecondBankAcctType, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(ResolveSecondBankAccount))
                .ForMember(x => x.SecondBacsreference, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().BacsReference))
                .ForMember(x => x.SecondAcctIban, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().InternationalBankAccountNumber))
                .ForMember(x => x.SecondBldSocNumber, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1).MapFrom(b => b.BankAccounts.Skip(1).First().RollNumber))
                .ForMember(x => x.SecondAcctBic, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.BankIdentifierCode))
                .ForMember(x => x.SecondBankName, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Name))
                .ForMember(x => x.SecondBankAddress1, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line1))
                .ForMember(x => x.SecondBankAddress2, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line2))
                .ForMember(x => x.SecondBankAddress3, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line3))
                .ForMember(x => x.SecondBankAddress4, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line4))
                .ForMember(x => x.SecondBankAddress5, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Line5))
                .ForMember(x => x.SecondBankPostcode, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.Address != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.Address.Postcode))
                .ForMember(x => x.SecondBankTelephone, opt => opt.PreCondition(p => p.BankAccounts != null && p.BankAccounts.Count > 1 && p.BankAccounts.Skip(1).First().Bank != null && p.BankAccounts.Skip(1).First().Bank.TelephoneNumbers != null).MapFrom(b => b.BankAccounts.Skip(1).First().Bank.TelephoneNumbers.FirstOrDefault().Value));

            // Only Reference is copied back to the picture row, and all other columns are ignored.
            // Reading still uses the naming convention, and that is the direction the personal map
            // reaches through IncludeMembers.
            CreateMap<Models.SgtblEmployeePicture, QuaviTia.Payroll.Domain.Core.Model.Person>().ReverseMap()
                .ForPath(sgtblEp => sgtblEp.Reference, opt => opt.MapFrom(p => p.Reference))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Writing fills Reference, fixed values of 1 for PriorityOrder and 0 for
            // QdayReference, and SunToSatPattern from ResolveWorkPattern. All other columns are
            // ignored, and because ForAllOtherMembers follows ReverseMap, that restriction applies
            // only to writing.
            CreateMap<Models.SgtblEmployeeQdpattern, QuaviTia.Payroll.Domain.Core.Model.Person>().ReverseMap()
                .ForPath(sgtblQd => sgtblQd.Reference, opt => opt.MapFrom(p => p.Reference))
                .ForPath(sgtblQd => sgtblQd.PriorityOrder, opt => opt.MapFrom(p => (short)1))
                .ForPath(sgtblQd => sgtblQd.QdayReference, opt => opt.MapFrom(p => (short)0))
                .ForPath(sgtblQd => sgtblQd.SunToSatPattern, opt => opt.MapFrom(ResolveWorkPattern))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Writes a salary as one payment row. The hour counts are fixed at 1, and the default
            // rate, current rate, current amount and total all equal Basic, so a Basic of 1500
            // gives 1500 in each of those four columns. Instance and PaymentReference are both set
            // to -2. The year-to-date rows come from ResolvePaymentYtd, and every other column is
            // ignored.
            CreateMap<Salary, Models.SgtblEmployeePayment>()
                .ForMember(ep => ep.Instance, opt => opt.MapFrom(s => -2))
                .ForMember(ep => ep.PaymentReference, opt => opt.MapFrom(s => -2))
                .ForMember(ep => ep.DefaultHrsNo, opt => opt.MapFrom(s => 1))
                .ForMember(ep => ep.DefaultRateAmt, opt => opt.MapFrom(s => s.Basic))
                .ForMember(ep => ep.HrsNoCur, opt => opt.MapFrom(s => 1))
                .ForMember(ep => ep.RateAmtCur, opt => opt.MapFrom(s => s.Basic))
                .ForMember(ep => ep.AmtCur, opt => opt.MapFrom(s => s.Basic))
                .ForMember(ep => ep.AmtTotal, opt => opt.MapFrom(s => s.Basic))
                .ForMember(ep => ep.SgtblEmployeePaymentYtds, opt => opt.MapFrom(ResolvePaymentYtd))
                .ForAllOtherMembers(opt => opt.Ignore());

            // Only EndOfTaxYear is set on the year-to-date row, and every other column is ignored.
            CreateMap<Salary, Models.SgtblEmployeePaymentYtds>()
                .ForMember(ep => ep.EndOfTaxYear, opt => opt.MapFrom((src, dst, _, context) =>
                {
                    // An EndOfTaxYear item in the mapping options takes precedence. When present,
                    // it must hold a non-null DateTime, because it is cast to DateTime? and
                    // unwrapped with Value. Without that item, DateHelper.GetEndOfTaxYear is
                    // applied to the current local time, so the result depends on the moment the
                    // mapping runs.
                    return context.Options.Items.ContainsKey("EndOfTaxYear") ? ((DateTime?)context.Options.Items["EndOfTaxYear"]).Value :
                        DateHelper.GetEndOfTaxYear(DateTime.Now);
                }))
                .ForAllOtherMembers(opt => opt.Ignore());
        }
    }
}
