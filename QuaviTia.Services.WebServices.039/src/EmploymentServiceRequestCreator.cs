/*
 * Turns an employment service DTO into one AddEmploymentServiceRequest per service the employee
 * has. Every request shares the DTO's welcome-email suppression flag. Each service value is mapped
 * through a private switch into the ESS per-employment service enum.
 */
using System.Collections.Generic;
using ESSClient.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Builds payload objects to send to ESS API
    /// </summary>
    internal class EmploymentServiceRequestCreator : IEmploymentServiceRequestCreator
    {
        /// <summary>
        /// Returns null for a null DTO. An empty HasServices gives an empty list, not null. Output
        /// order follows HasServices, and duplicates are kept.
        /// </summary>
        public List<AddEmploymentServiceRequest> GetCreateEmploymentsServiceRequests(EssEmploymentServiceDto employeeServicesList)
        {
            List<AddEmploymentServiceRequest> payrollCloudStarterObject = new List<AddEmploymentServiceRequest>();

            if (employeeServicesList == null) { return null; }

            foreach (Interfaces.Enums.Services service in employeeServicesList.HasServices)
            {
                payrollCloudStarterObject.Add(new AddEmploymentServiceRequest(
                        suppressEmails: employeeServicesList.SuppressEssWelcomeEmail,
                        service: MapApiServicesEnumToEssCServiceEnum(service))
                );
            }
            return payrollCloudStarterObject;
        }

        private AddEmploymentServiceRequest.ServiceEnum MapApiServicesEnumToEssCServiceEnum(Interfaces.Enums.Services essService)
        {
            switch (essService)
            {
                case Interfaces.Enums.Services.RISLive:
                    return AddEmploymentServiceRequest.ServiceEnum.RIS;
                case Interfaces.Enums.Services.RisProduction:
                    return AddEmploymentServiceRequest.ServiceEnum.RISProduction;
                case Interfaces.Enums.Services.TaxYearEnd:
                    return AddEmploymentServiceRequest.ServiceEnum.TaxYearEnd;
                case Interfaces.Enums.Services.DataLive:
                    return AddEmploymentServiceRequest.ServiceEnum.DataLive;
                // TaxYearEndAndDataLive falls through to RIS, as does any unlisted value. The
                // company-level mapper instead maps TaxYearEndAndDataLive to DataLive.
                case Interfaces.Enums.Services.TaxYearEndAndDataLive:
                default:
                    return AddEmploymentServiceRequest.ServiceEnum.RIS;
            }
        }
    }
}
