using ESSClient.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using ApiEnum = QuaviTia.Services.WebServices.Interfaces.Enums;
using EssModelEnum = ESSClient.Model;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Builds company-level requests for the self-service API from payroll company DTOs.
    /// </summary>
    public class CompanyRequestCreator : ICompanyRequestCreator
    {
        /// <summary>
        /// Create a CreateCompanyRequest Request object from an ApiModel Company
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
        public CreateCompanyRequest GetCreateCompanyRequest(EssCompanyDto company)
        {
            // A null company gives a null request rather than an exception, so callers must check
            // the result.
            if (company == null)
            {
                return null;
            }

            // The company Id goes out in "D" format, hyphenated with no braces, for example
            // 00000000-0000-0000-0000-000000000000 shape, and the argument order must match the
            // client constructor exactly.
            return new CreateCompanyRequest(company.SuppressEmails, company.Name, company.AddressLine1, company.AddressLine2, company.AddressLine3, company.AddressLine4, company.AddressLine5, company.Country, company.Email, company.Telephone, company.Information, company.AccountNumber, company.SubscriptionNumber, company.Postcode, company.Paye, company.Id.ToString("D"));
        }

        /// <summary>
        /// Create a CompanyRegisterServicesRequest from an ApiModel RegisterService
        /// </summary>
        /// <param name="registerServiceRequest"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
        public CompanyRegisterServicesRequest GetRegisterServicesRequest(EssRegisterServicesDto registerServiceRequest)
        {
            // A null DTO or null Services list throws here; only an empty list is turned into a
            // null result.
            var listOfServices = new List<CompanyRegisterServicesRequest.ServicesEnum>();

            // No services means no request: null is returned, not an empty service list.
            if (!registerServiceRequest.Services.Any())
            {
                return null;
            }

            // Duplicate services are passed through unchanged, and MyPay and Mileage both become
            // Pay, so the list can hold Pay twice.
            foreach (ApiEnum.Services service in registerServiceRequest.Services)
            {
                listOfServices.Add(MapApiServicesEnumToEssCServiceEnum(service));
            }

            return new CompanyRegisterServicesRequest(registerServiceRequest.SuppressEmails, listOfServices);
        }

        /// <summary>
        /// Map ApiModel Services Enum to the ESS Employee Client Services Enum
        /// </summary>
        /// <param name="essService"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]
        private CompanyRegisterServicesRequest.ServicesEnum MapApiServicesEnumToEssCServiceEnum(ApiEnum.Services essService)
        {
            // Mileage maps to Pay and any unlisted value falls back to HR, so a new service enum
            // value is silently sent as HR until a case is added.
            switch (essService)
            {
                case ApiEnum.Services.Hr:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.HR;
                case ApiEnum.Services.Absence:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.Absence;
                case ApiEnum.Services.TimeAndAttendance:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.TimeAndAttendance;
                case ApiEnum.Services.MyPay:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.Pay;
                case ApiEnum.Services.Mileage:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.Pay;
                default:
                    return EssModelEnum.CompanyRegisterServicesRequest.ServicesEnum.HR;
            }
        }
    }
}
