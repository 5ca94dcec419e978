/*
 * Registers services against one employment through the ESS employment API.
 * IEmploymentServiceRequestCreator expands the DTO into requests, and each request is POSTed
 * separately to the employment named by the DTO's Id. One message per service builds up in the
 * shared list, and the overall result reflects whether any post succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Helpers;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    public class EssEmploymentServiceOperations : IEssEmploymentServiceOperations
    {
        private readonly IEmploymentApi _essApi;
        private readonly IEmploymentServiceRequestCreator _creator;

        public EssEmploymentServiceOperations() : this(new EmploymentApi(RuntimeSettings.Instance.ServiceUrl), new EmploymentServiceRequestCreator()) { }

        internal EssEmploymentServiceOperations(IEmploymentApi api, IEmploymentServiceRequestCreator creator)
        {
            _essApi = api;
            _creator = creator;
        }

        public IResult<EssResultType> AddServicesToEmployees(EssEmploymentServiceDto employeesServices, string companyId, string cloudIdToken)
        {
            var result = new Result<EssResultType> { Data = EssResultType.Rejected };
            var messages = new List<string>();
            result.Messages = messages;

            // A null DTO or an empty service list gives Failed rather than the initial Rejected,
            // and no call is made.
            if (employeesServices == null || employeesServices.HasServices == null || !employeesServices.HasServices.Any())
            {
                messages.Add("Could not submit employee service to Employee Self Service web service as mandatory data was missing.");
                result.Succeeded = false;
                result.Data = EssResultType.Failed;
                return result;
            }

            try
            {
                foreach (var request in _creator.GetCreateEmploymentsServiceRequests(employeesServices))
                {
                    var resp = _essApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(request,
                    cloudIdToken, (LowerCaseString)companyId, (LowerCaseString)employeesServices.Id);

                    // 202 Accepted counts as success. Once any service succeeds, Succeeded and
                    // Insert stay set even if later posts fail. For example, with two services
                    // where the first gets 202 and the second 400, the result is Succeeded with
                    // one success message and one failure message; if every post fails, Data stays
                    // Rejected.
                    if (resp.StatusCode == 202)
                    {
                        result.Succeeded = true;
                        result.Data = EssResultType.Insert;
                        messages.Add($"Employment service - {request.Service} uploaded successfully");
                    }
                    else
                    {
                        messages.Add($"{resp.StatusCode}: Failed to upload employee's service {request.Service} - {Enum.GetName(typeof(HttpStatusCode), resp.StatusCode)}");
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                // An exception partway through the loop drops the messages gathered so far and
                // returns only the handler's result.
                return new HandleServiceExceptions().HandleException(e, "Failed to upload employee's services -");
            }
        }
    }
}
