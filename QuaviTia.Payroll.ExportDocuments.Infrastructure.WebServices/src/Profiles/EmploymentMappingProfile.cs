/*
 * Builds the request that registers a new employment with the self-service system from an
 * EmploymentDto, which PersonToEmploymentDtoProfile fills from a Person. The constructor registers
 * one map that supplies every value twice, once as a constructor argument and once as a member
 * assignment. The two private helpers translate the payroll pay period and marital status into the
 * request's nested enums, and both halves of the map call them. Both helpers return null for a
 * missing or unmatched input instead of throwing, so these two fields never stop the mapping. The
 * profile only holds configuration, and AutoMapper applies it whenever this map is used.
 */
using System;
using System.Globalization;
using AutoMapper;
using ESSClient.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Persistence.Helpers;
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Profiles
{
    using CreateEmploymentRequestPayFrequency = CreateEmploymentRequest.PayFrequencyEnum;


    /// <summary>
    /// AutoMapper profile that turns an EmploymentDto into the CreateEmploymentRequest sent to
    /// register the employment with the self-service system.
    /// </summary>
    public class EmploymentMappingProfile : Profile
    {
        /// <summary>
        /// Constructor parameters are matched by their string names, including the leading
        /// underscore in "_suppressEmail", so renaming a parameter of the generated request breaks
        /// the match without any compile error; member names, by contrast, are checked by the
        /// compiler. Several names differ between source and destination: SuppressEmails feeds
        /// SuppressEmail, StartDate feeds EmploymentStartDate and BankAccountName feeds
        /// BankAccName. The id uses the "D" format and is lower-cased, the NI number passes through
        /// StripTemporaryNiNumber, and the reference is formatted with the invariant culture so the
        /// text does not depend on the machine's culture settings.
        /// </summary>
        public EmploymentMappingProfile()
        {
            // Every value appears twice, once as a constructor argument and once as a member
            // mapping. AutoMapper builds the request through its constructor and then assigns the
            // members, so each ForMember overwrites the matching ForCtorParam value. Keep both
            // lists identical, or the member expression silently wins.
            CreateMap<EmploymentDto, CreateEmploymentRequest>()
                .ForCtorParam("_suppressEmail", opt => opt.MapFrom(src => src.SuppressEmails))
                .ForCtorParam("id", opt => opt.MapFrom(src => src.EmploymentId.ToString("D").ToLowerInvariant()))
                .ForCtorParam("firstname", opt => opt.MapFrom(src => src.Forenames))
                .ForCtorParam("surname", opt => opt.MapFrom(src => src.Surname))
                .ForCtorParam("rtiPayrollId", opt => opt.MapFrom(src => src.RtiPayrollId))
                .ForCtorParam("reference", opt => opt.MapFrom(src => src.EmployeeReference.ToString(CultureInfo.InvariantCulture)))
                .ForCtorParam("niNumber", opt => opt.MapFrom(src => src.NiNumber.StripTemporaryNiNumber()))
                .ForCtorParam("email", opt => opt.MapFrom(src => src.Email))
                .ForCtorParam("payFrequency", opt => opt.MapFrom(src => MapCreateRequestPayFrequencies(src.PayFrequency)))
                .ForCtorParam("director", opt => opt.MapFrom(src => src.Director))
                .ForCtorParam("deptRef", opt => opt.MapFrom(src => src.DepartmentReference))
                .ForCtorParam("deptName", opt => opt.MapFrom(src => src.DepartmentName))
                .ForCtorParam("costCentreRef", opt => opt.MapFrom(src => src.CostCentreReference))
                .ForCtorParam("costCentreName", opt => opt.MapFrom(src => src.CostCentreName))
                .ForCtorParam("empStartDate", opt => opt.MapFrom(src => src.StartDate))
                .ForCtorParam("empEndDate", opt => opt.MapFrom(src => src.EndDate))
                .ForCtorParam("worksNumber", opt => opt.MapFrom(src => src.WorksNumber))
                .ForCtorParam("dateOfBirth", opt => opt.MapFrom(src => src.DateOfBirth))
                .ForCtorParam("telephone", opt => opt.MapFrom(src => src.TelephoneNumber))
                .ForCtorParam("country", opt => opt.MapFrom(src => src.Country))
                .ForCtorParam("wvOptOut", opt => opt.MapFrom(src => src.WageVerificationOptOut))
                .ForCtorParam("postcode", opt => opt.MapFrom(src => src.Postcode))
                .ForCtorParam("addressLine1", opt => opt.MapFrom(src => src.AddressLine1))
                .ForCtorParam("addressLine2", opt => opt.MapFrom(src => src.AddressLine2))
                .ForCtorParam("addressLine3", opt => opt.MapFrom(src => src.AddressLine3))
                .ForCtorParam("addressLine4", opt => opt.MapFrom(src => src.AddressLine4))
                .ForCtorParam("addressLine5", opt => opt.MapFrom(src => src.AddressLine5))
                .ForCtorParam("bankName", opt => opt.MapFrom(src => src.BankName))
                .ForCtorParam("bankAccountName", opt => opt.MapFrom(src => src.BankAccountName))
                .ForCtorParam("bankAccountNumber", opt => opt.MapFrom(src => src.BankAccountNumber))
                .ForCtorParam("bankSortCode", opt => opt.MapFrom(src => src.BankSortCode))
                .ForCtorParam("mobilePhone", opt => opt.MapFrom(src => src.MobilePhoneNumber))
                .ForCtorParam("maritalStatus", opt => opt.MapFrom(src => MapCreateRequestMaritalStatus(src.MaritalStatus)))
                .ForMember(opt => opt.SuppressEmail, opt => opt.MapFrom(src => src.SuppressEmails))
                .ForMember(opt => opt.Id, opt => opt.MapFrom(src => src.EmploymentId.ToString("D").ToLowerInvariant()))
                .ForMember(opt => opt.Firstname, opt => opt.MapFrom(src => src.Forenames))
                .ForMember(opt => opt.Surname, opt => opt.MapFrom(src => src.Surname))
                .ForMember(opt => opt.RtiPayrollId, opt => opt.MapFrom(src => src.RtiPayrollId))
                .ForMember(opt => opt.Reference, opt => opt.MapFrom(src => src.EmployeeReference.ToString(CultureInfo.InvariantCulture)))
                .ForMember(opt => opt.NiNumber, opt => opt.MapFrom(src => src.NiNumber.StripTemporaryNiNumber()))
                .ForMember(opt => opt.Email, opt => opt.MapFrom(src => src.Email))
                .ForMember(opt => opt.PayFrequency, opt => opt.MapFrom(src => MapCreateRequestPayFrequencies(src.PayFrequency)))
                .ForMember(opt => opt.Director, opt => opt.MapFrom(src => src.Director))
                .ForMember(opt => opt.DeptRef, opt => opt.MapFrom(src => src.DepartmentReference))
                .ForMember(opt => opt.DeptName, opt => opt.MapFrom(src => src.DepartmentName))
                .ForMember(opt => opt.CostCentreRef, opt => opt.MapFrom(src => src.CostCentreReference))
                .ForMember(opt => opt.CostCentreName, opt => opt.MapFrom(src => src.CostCentreName))
                .ForMember(opt => opt.EmploymentStartDate, opt => opt.MapFrom(src => src.StartDate))
                .ForMember(opt => opt.EmploymentEndDate, opt => opt.MapFrom(src => src.EndDate))
                .ForMember(opt => opt.WorksNumber, opt => opt.MapFrom(src => src.WorksNumber))
                .ForMember(opt => opt.DateOfBirth, opt => opt.MapFrom(src => src.DateOfBirth))
                .ForMember(opt => opt.Telephone, opt => opt.MapFrom(src => src.TelephoneNumber))
                .ForMember(opt => opt.Country, opt => opt.MapFrom(src => src.Country))
                .ForMember(opt => opt.WvOptOut, opt => opt.MapFrom(src => src.WageVerificationOptOut))
                .ForMember(opt => opt.Postcode, opt => opt.MapFrom(src => src.Postcode))
                .ForMember(opt => opt.AddressLine1, opt => opt.MapFrom(src => src.AddressLine1))
                .ForMember(opt => opt.AddressLine2, opt => opt.MapFrom(src => src.AddressLine2))
                .ForMember(opt => opt.AddressLine3, opt => opt.MapFrom(src => src.AddressLine3))
                .ForMember(opt => opt.AddressLine4, opt => opt.MapFrom(src => src.AddressLine4))
                .ForMember(opt => opt.AddressLine5, opt => opt.MapFrom(src => src.AddressLine5))
                .ForMember(opt => opt.BankName, opt => opt.MapFrom(src => src.BankName))
                .ForMember(opt => opt.BankAccName, opt => opt.MapFrom(src => src.BankAccountName))
                .ForMember(opt => opt.BankAccNumber, opt => opt.MapFrom(src => src.BankAccountNumber))
                .ForMember(opt => opt.BankSortCode, opt => opt.MapFrom(src => src.BankSortCode))
                .ForMember(opt => opt.MobilePhone, opt => opt.MapFrom(src => src.MobilePhoneNumber))
                .ForMember(opt => opt.MaritalStatus, opt => opt.MapFrom(src => MapCreateRequestMaritalStatus(src.MaritalStatus)));
        }

        /// <summary>
        /// Translates the payroll period to the service's code. A missing input, or any period
        /// without a case here, gives null rather than an exception, so the request is built
        /// without a pay frequency.
        /// </summary>
        private static CreateEmploymentRequestPayFrequency? MapCreateRequestPayFrequencies(EmployeePaymentPeriod? payFrequency)
        {
            // A null period returns before the switch, so Value below is read only when a value is
            // present.
            if (!payFrequency.HasValue)
                return null;

            // Each case returns at once, so the order of the cases has no effect on the result.
            switch (payFrequency.Value)
            {
                // Only four payroll periods have a counterpart in the request. For example, Weekly
                // becomes WEEKLY and FourWeekly becomes EVERY_4_WEEK, and every other period
                // reaches the default branch.
                case EmployeePaymentPeriod.Weekly:
                    // The value returned is CreateEmploymentRequest's nested pay frequency enum,
                    // referred to through the alias declared at the top of the namespace.
                    return CreateEmploymentRequestPayFrequency.WEEKLY;
                case EmployeePaymentPeriod.Fortnightly:
                    return CreateEmploymentRequestPayFrequency.EVERY_2_WEEK;
                case EmployeePaymentPeriod.FourWeekly:
                    return CreateEmploymentRequestPayFrequency.EVERY_4_WEEK;
                case EmployeePaymentPeriod.Monthly:
                    return CreateEmploymentRequestPayFrequency.MONTHLY;
                // Periods not listed above fall through to null. Add a case here when the service
                // should receive a new period.
                default:
                    // Both the constructor argument and the member call this method with the same
                    // input, so a null here leaves the request's pay frequency empty in both
                    // places.
                    return null;
            }
        }

        /// <summary>
        /// Translates the payroll marital status to the service's value. Null input and unlisted
        /// values both give null.
        /// </summary>
        private static CreateEmploymentRequest.MaritalStatusEnum? MapCreateRequestMaritalStatus(MaritalStatus? maritalStatus)
        {
            // This is the same null guard as in the pay period helper: a person with no recorded
            // status produces a request with no marital status.
            if (!maritalStatus.HasValue)
                return null;

            // Reading Value is safe here because the HasValue test above has already returned for
            // null.
            switch (maritalStatus.Value)
            {
                // Only Married, Single and Widowed have a case here; every other MaritalStatus
                // value reaches the default branch.
                case MaritalStatus.Married:
                    return CreateEmploymentRequest.MaritalStatusEnum.MARRIED;
                case MaritalStatus.Single:
                    return CreateEmploymentRequest.MaritalStatusEnum.SINGLE;
                case MaritalStatus.Widowed:
                    return CreateEmploymentRequest.MaritalStatusEnum.WIDOWED;
                // Any marital status without a case here is sent as null rather than failing the
                // mapping.
                default:
                    // Returning null instead of throwing keeps the whole employment mappable when
                    // a status has no service equivalent.
                    return null;
            }
        }
    }
}
