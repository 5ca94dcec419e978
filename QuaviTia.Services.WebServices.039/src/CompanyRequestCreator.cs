/*
 * Converts company and service-registration DTOs into ESS client request models. Company fields
 * are copied across one to one, and the company Id becomes the server reference. Service
 * registration maps each service value through a private switch into the ESS services enum.
 */
using ESSClient.Model;
using System.Linq;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Builds payload objects to send to ESS API
    /// </summary>
    public class CompanyRequestCreator : ICompanyRequestCreator
    {
        /// <summary>
        /// Returns null for a null company, so the caller gets no request instead of an exception
        /// here.
        /// </summary>
        public CreateCompanyRequest GetCreateCompanyRequest(Interfaces.Dto.EssCompanyDto company)
        {
            if (company == null)
            {
                return null;
            }

            // The Id is formatted with "D", which gives 32 hex digits in hyphenated groups and no
            // braces. It is then converted to ESSClient's LowerCaseString type for
            // serverReference.
            return new CreateCompanyRequest(
                suppressEmails: company.SuppressEmails,
                name: company.Name,
                addressLine1: company.AddressLine1,
                addressLine2: company.AddressLine2,
                addressLine3: company.AddressLine3,
                addressLine4: company.AddressLine4,
                addressLine5: company.AddressLine5,
                country: company.Country,
                email: company.Email,
                telephone: company.Telephone,
                information: company.Information,
                accountNumber: company.AccountNumber,
                subscriptionNumber: company.SubscriptionNumber,
                postcode: company.Postcode,
                paye: company.Paye,
                serverReference: (ESSClient.Helpers.LowerCaseString)company.Id.ToString("D")
                );
        }

        public CompanyRegisterServicesRequest GetRegisterServicesRequest(Interfaces.Dto.EssRegisterServicesDto registerServiceRequest)
        {
            var requestServices = new System.Collections.Generic.List<CompanyRegisterServicesRequest.ServicesEnum>();

            // An empty Services collection returns null rather than a request with an empty list.
            if (!registerServiceRequest.Services.Any())
            {
                return null;
            }

            // Each DTO service is added once per occurrence, in input order, so duplicate input
            // values give duplicate entries.
            foreach (var service in registerServiceRequest.Services)
            {
                requestServices.Add(MapApiServicesEnumToEssCServiceEnum(service));
            }

            return new CompanyRegisterServicesRequest(suppressEmails: registerServiceRequest.SuppressEmails, servicesList: requestServices);
        }

        private CompanyRegisterServicesRequest.ServicesEnum MapApiServicesEnumToEssCServiceEnum(Interfaces.Enums.Services essService)
        {
            switch (essService)
            {
                case Interfaces.Enums.Services.RISLive:
                    return CompanyRegisterServicesRequest.ServicesEnum.RISLive;
                case Interfaces.Enums.Services.RisProduction:
                    return CompanyRegisterServicesRequest.ServicesEnum.RISProduction;
                case Interfaces.Enums.Services.TaxYearEnd:
                    return CompanyRegisterServicesRequest.ServicesEnum.TaxYearEnd;
                case Interfaces.Enums.Services.DataLive:
                    return CompanyRegisterServicesRequest.ServicesEnum.DataLive;
                // TaxYearEndAndDataLive maps to DataLive alone; no TaxYearEnd entry is added for
                // it.
                case Interfaces.Enums.Services.TaxYearEndAndDataLive:
                    return CompanyRegisterServicesRequest.ServicesEnum.DataLive;
                // Any value not listed above maps to RISLive.
                default:
                    return CompanyRegisterServicesRequest.ServicesEnum.RISLive;
            }
        }
    }
}
