/*
 * Registers a set of services for one employment on the Employee Self Service portal. The request
 * creator expands the DTO into one request per service. Each request is POSTed separately to the
 * employment's services endpoint, addressed by the DTO's Id. Every outcome is added to a single
 * message list. The result is marked successful if at least one request returns 202 Accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ESSClient.Api;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using QuaviTia.Payroll.Common;
using System.Net;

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

        public IResult<EssResultType> AddServicesToEmployees(EssEmploymentServiceDto employeesServices, string companyId,
            string cloudIdToken)
        {
            var result = new Result<EssResultType>
            {
                Data = EssResultType.Exception
            };

            // The list is attached to the result before any work, so every message added later
            // appears in result.Messages.
            var messages = new List<string>();
            result.Messages = messages;

            // A null DTO, or a null or empty HasServices, returns Cancelled rather than Exception,
            // and no request is sent.
            if (employeesServices == null || employeesServices.HasServices == null || !employeesServices.HasServices.Any())
            {
                messages.Add("Could not submit employee service to Employee Self Service web service as mandatory data was missing.");
                result.Succeeded = false;
                result.Data = EssResultType.Cancelled;
                return result;
            }

            try
            {
                var requests = _creator.GetCreateEmploymentsServiceRequests(employeesServices);
                // An exception on any request leaves the loop, and the handler's result is
                // returned in place of the messages gathered so far.
                foreach (var request in requests)
                {
                    var response =
                        _essApi.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(request,
                            cloudIdToken, companyId, employeesServices.Id);

                    // With three services answering 202, 500 and 202, the result ends Succeeded
                    // with Data Success and three messages, one of them a failure.
                    if (response.StatusCode == (int)System.Net.HttpStatusCode.Accepted)
                    {
                        result.Succeeded = true;
                        result.Data = EssResultType.Success;
                        messages.Add($"Employment service - {request.Service} uploaded successfully");
                    }
                    else
                    {
                        messages.Add($"{response.StatusCode}: Failed to upload employee's service {request.Service} - {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}");
                    }
                }
                return result;
            }
            catch (System.Exception ex)
            {
                return new HandleServiceExceptions().HandleException(ex, "Failed to upload employee's services -");
            }
        }
    }
}
