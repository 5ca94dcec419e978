/*
 * Sends company creation and service registration calls to the ESS core API and reports each
 * outcome as an IResult of EssResultType. A request creator builds each payload, and the core API
 * posts it with the caller's JWT. Each method treats one specific HTTP status as success. Any
 * other returned status becomes an UnknownError result that names the status. Exceptions are
 * passed to HandleServiceExceptions, which classifies API errors by status code.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System.Collections.Generic;
using System;
using System.Net;
using ESSClient.Api;

namespace QuaviTia.Services.WebServices
{
    public class EssCoreOperations : IEssCoreOperations
    {
        /// <summary>
        /// Both dependencies are set once in the constructor and used by every call, so an instance
        /// holds no per-call state.
        /// </summary>
        private readonly ESSClient.Api.ICoreApi _coreApi;
        private readonly ICompanyRequestCreator _creator;

        /// <summary>
        /// The parameterless constructor builds a real CoreApi from the ServiceUrl in
        /// RuntimeSettings and uses the concrete CompanyRequestCreator.
        /// </summary>
        public EssCoreOperations () : this (new ESSClient.Api.CoreApi(RuntimeSettings.Instance.ServiceUrl), new CompanyRequestCreator())
        {
        }

        /// <summary>
        /// Lets internal code supply its own API client and request creator in place of the
        /// defaults.
        /// </summary>
        internal EssCoreOperations(ESSClient.Api.ICoreApi api, ICompanyRequestCreator creator)
        {
            _coreApi = api;
            _creator = creator;
        }
        
        /// <summary>
        /// Posts the company and succeeds only on 201 Created. For example, a returned 200 becomes
        /// UnknownError with the message "200: Failed to upload company to the Employee Self
        /// Service web portal - OK".
        /// </summary>
        public IResult<EssResultType> RegisterCompany(EssCompanyDto company, string jwtToken)
        {
            // Built before the call, so every non-success response that is not an exception
            // reports UnknownError.
            var failureResult = new Result<EssResultType>() { Data = EssResultType.UnknownError }; //default use unknown

            try
            {
                var response = _coreApi.CoreCompaniesPostWithHttpInfo(_creator.GetCreateCompanyRequest(company), jwtToken);

                if (response.StatusCode == (int)HttpStatusCode.Created)
                {
                    return new Result<EssResultType>
                    {
                        Succeeded = true,
                        Data = EssResultType.Success,
                        Messages = new List<string>() { $"Company {company.Name} successfully uploaded to Employee Self Service web portal." }
                    };
                }
                else
                {
                    failureResult.Messages = new List<string>() { $"{response.StatusCode}: Failed to upload company to the Employee Self Service web portal - {Enum.GetName(typeof(HttpStatusCode), response.StatusCode)}" };
                    return failureResult;
                }
            }
            catch (Exception e)
            {
                // Thrown errors are converted rather than rethrown. ApiException status codes
                // become specific EssResultType values, and anything else becomes UnknownError.
                return new HandleServiceExceptions().HandleException(e, $"Failed to upload company to the Employee Self Service web portal -");
            }
        }

        /// <summary>
        /// Posts the service list for companyId and succeeds only on 202 Accepted. companyId is
        /// converted to ESSClient's LowerCaseString type before it is sent.
        /// </summary>
        public IResult<EssResultType> RegisterServices(EssRegisterServicesDto serviceRequest, string jwtToken, string companyId)
        {
            var failureResult = new Result<EssResultType>() { Data = EssResultType.UnknownError }; //default use unknown

            try
            {
                var response = _coreApi.CoreCompaniesCompanyIdServicesPostWithHttpInfo(_creator.GetRegisterServicesRequest(serviceRequest), jwtToken, (ESSClient.Helpers.LowerCaseString)companyId);

                //CoreCompanies/{companyId}/services
                if (response.StatusCode == (int)HttpStatusCode.Accepted)
                {
                    return new Result<EssResultType>
                    {
                        Succeeded = true,
                        Data = EssResultType.Success,
                        Messages = new List<string>() { $"Services successfully registered on Employee Self Service web portal." }
                    };
                }
                else
                {
                    // Here too, the status number and its HttpStatusCode name both go into the
                    // message; the name is empty if the code has no enum member.
                    failureResult.Messages = new List<string>() { $"{response.StatusCode}: Failed to register services on the Employee Self Service web portal - {Enum.GetName(typeof(HttpStatusCode), response.StatusCode)}" };
                    return failureResult;
                }
            }
            catch (Exception e)
            {
                return new HandleServiceExceptions().HandleException(e, $"Failed to register services on the Employee Self Service web portal");
            }
        }


    }
}
