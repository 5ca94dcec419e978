using ESSClient.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using ApiEnum = QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Turns an employee's chosen services into one add-service request each.
    /// </summary>
    [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
    internal class EmploymentServiceRequestCreator : IEmploymentServiceRequestCreator
    {
        /// <summary>
        /// Create a list of AddEmploymentServiceRequest objects from an ApiModel Employee's Services
        /// </summary>
        /// <param name="employeeServicesList"></param>
        /// <returns></returns>
        public List<AddEmploymentServiceRequest> GetCreateEmploymentsServiceRequests(EssEmploymentServiceDto employeeServicesList)
        {
            var listOfEmploymentServiceRequests = new List<AddEmploymentServiceRequest>();

            // A null DTO gives null rather than an empty list; a null HasServices list would throw
            // in the loop.
            if (employeeServicesList == null)
            {
                return null;
            }

            // Every request carries the same welcome-email suppression flag from the DTO.
            foreach (var setToActiveService in employeeServicesList.HasServices)
            {
                listOfEmploymentServiceRequests.Add(new AddEmploymentServiceRequest(employeeServicesList.SuppressEssWelcomeEmail, MapApiServicesEnumToEssCServiceEnum(setToActiveService)));
            }

            return listOfEmploymentServiceRequests;
        }

        /// <summary>
        /// Map ApiModel Services Enum to the ESS Employee Client Services Enum
        /// </summary>
        /// <param name="essService"></param>
        /// <returns></returns>
        private AddEmploymentServiceRequest.ServiceEnum MapApiServicesEnumToEssCServiceEnum(ApiEnum.Services essService)
        {
            switch (essService)
            {
                case ApiEnum.Services.Hr:
                    return AddEmploymentServiceRequest.ServiceEnum.HR;
                case ApiEnum.Services.Absence:
                    return AddEmploymentServiceRequest.ServiceEnum.Absence;
                case ApiEnum.Services.TimeAndAttendance:
                    return AddEmploymentServiceRequest.ServiceEnum.TimeAndAttendance;
                case ApiEnum.Services.MyPay:
                    return AddEmploymentServiceRequest.ServiceEnum.Pay;
                // Mileage has no match here and is sent as HR, like any unknown value, unlike the
                // company mapping, which sends it as Pay.
                case ApiEnum.Services.Mileage:
                default:
                    return AddEmploymentServiceRequest.ServiceEnum.HR;
            }
        }
    }
}
