/*
 * Turns an employment record into the self-service client's update request by registering one
 * AutoMapper map that fills each constructor argument from a source member. Two private helpers
 * translate the payroll's pay period and marital status enums into the request's nullable enums.
 * Each helper returns null for a null input and for any value it does not list. The pay frequency
 * helper is used twice, for the constructor argument and for the member, so both get the same
 * result.
 */
using System;
using System.Globalization;
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Mapping
{
    /// <summary>
    /// Registers the single map from an employment record to the self-service update request. The
    /// request is built through its constructor; AutoMapper then assigns the members of the same
    /// name, so the pay frequency is given as a member too.
    /// </summary>
    public class EmploymentMappingProfile : Profile
    {
        /// <summary>
        /// Each string passed to ForCtorParam must match a parameter name of the request's
        /// constructor exactly, because AutoMapper binds these options by name.
        /// </summary>
        public EmploymentMappingProfile()
        {
            // The final ForMember call sets PayFrequency again after construction. Without it,
            // AutoMapper would fill that same-named member straight from the source enum, whose
            // value names (such as Fortnightly) differ from the request's (EVERY_2_WEEK).
            CreateMap<EmploymentDto, ESSClient.Model.UpdateEmploymentRequest>()
                .ForCtorParam("firstname", opt => opt.MapFrom(src => src.Forenames))
                .ForCtorParam("surname", opt => opt.MapFrom(src => src.Surname))
                .ForCtorParam("rtiPayrollId", opt => opt.MapFrom(src => src.RtiPayrollId))
                .ForCtorParam("reference", opt => opt.MapFrom(src => src.EmployeeReference.ToString(CultureInfo.InvariantCulture)))
                .ForCtorParam("niNumber", opt => opt.MapFrom(src => src.NiNumber))
                .ForCtorParam("email", opt => opt.MapFrom(src => src.Email))
                .ForCtorParam("payFrequency", opt => opt.MapFrom(src => MapUpdateRequestPayFrequencies(src.PayFrequency)))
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
                .ForCtorParam("maritalStatus", opt => opt.MapFrom(src => MapUpdateRequestMaritalStatus(src.MaritalStatus)))
                .ForMember(opt => opt.PayFrequency, opt => opt.MapFrom(src => MapUpdateRequestPayFrequencies(src.PayFrequency)));
        }

        /// <summary>
        /// Maps each listed payroll period to the request's value. For example, Fortnightly gives
        /// EVERY_2_WEEK and FourWeekly gives EVERY_4_WEEK, while Weekly and Monthly keep their
        /// meaning under the request's upper-case names.
        /// </summary>
        private static ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum? MapUpdateRequestPayFrequencies(EmployeePaymentPeriod? payFrequency)
        {
            // A missing pay frequency stays missing in the request instead of becoming a default
            // value.
            if (payFrequency == null)
            {
                return null;
            }

            switch (payFrequency)
            {
                case EmployeePaymentPeriod.Weekly:
                    return ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum.WEEKLY;
                case EmployeePaymentPeriod.Fortnightly:
                    return ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum.EVERY_2_WEEK;
                case EmployeePaymentPeriod.Monthly:
                    return ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum.MONTHLY;
                case EmployeePaymentPeriod.FourWeekly:
                    return ESSClient.Model.UpdateEmploymentRequest.PayFrequencyEnum.EVERY_4_WEEK;
                // Any period not listed above yields null rather than an exception, so the request
                // is still built, with no pay frequency.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Works the same way as the pay frequency helper. The four listed statuses map to the
        /// request value of the same name in upper case, and everything else maps to null.
        /// </summary>
        private static ESSClient.Model.UpdateEmploymentRequest.MaritalStatusEnum? MapUpdateRequestMaritalStatus(MaritalStatus? maritalStatus)
        {
            if (maritalStatus == null)
            {
                return null;
            }

            switch (maritalStatus)
            {
                case MaritalStatus.Single:
                    return ESSClient.Model.UpdateEmploymentRequest.MaritalStatusEnum.SINGLE;
                case MaritalStatus.Married:
                    return ESSClient.Model.UpdateEmploymentRequest.MaritalStatusEnum.MARRIED;
                case MaritalStatus.Widowed:
                    return ESSClient.Model.UpdateEmploymentRequest.MaritalStatusEnum.WIDOWED;
                case MaritalStatus.Divorced:
                    return ESSClient.Model.UpdateEmploymentRequest.MaritalStatusEnum.DIVORCED;
                // An unlisted status leaves the request's marital status empty instead of failing
                // the whole mapping.
                default:
                    return null;
            }
        }
    }
}
