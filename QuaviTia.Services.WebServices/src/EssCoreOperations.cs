/*
 * Creates a company and registers its services on the Employee Self Service core API, and turns
 * each HTTP outcome into an IResult<EssResultType>. For each call the request creator builds the
 * API body from the DTO, and the core API sends it with the caller's JWT. The returned status code
 * alone decides success: 201 Created for a company and 202 Accepted for services. Any other code
 * yields a failed result whose Data stays Exception and whose message names the code. Exceptions
 * are not rethrown but converted into a result by HandleServiceExceptions.
 */
using System;
using System.Collections.Generic;
using ESSClient.Api;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using Common.Services.Interfaces;

namespace QuaviTia.Services.WebServices
{
    public class EssCoreOperations : IEssCoreOperations
    {
        private readonly ICoreApi _coreApi;
        private readonly ICompanyRequestCreator _creator;

        /// <summary>
        /// Wires a CoreApi aimed at the runtime ServiceUrl and a fresh CompanyRequestCreator; the
        /// internal constructor lets other code in the assembly supply both instead.
        /// </summary>
        public EssCoreOperations() : this(new CoreApi(RuntimeSettings.Instance.ServiceUrl), new CompanyRequestCreator()) { }

        internal EssCoreOperations(ICoreApi api, ICompanyRequestCreator creator)
        {
            _coreApi = api;
            _creator = creator;
        }

        public IResult<EssResultType> RegisterCompany(EssCompanyDto company, string jwtToken)
        {
            // Data starts as Exception, so the non-success return below reports Exception without
            // having to set it again.
            var result = new Result<EssResultType>
            {
                Data = EssResultType.Exception
            };

            try
            {
                var response = _coreApi.CoreCompaniesPostWithHttpInfo(_creator.GetCreateCompanyRequest(company), jwtToken);

                // Only 201 counts as success, so a 200 OK from the API would still be reported as
                // a failure.
                if (response.StatusCode == (int) System.Net.HttpStatusCode.Created)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Success;
                    result.Messages = new List<string> { $"Company {company.Name} successfully uploaded to Employee Self Service web portal." };
                    return result;
                }

                // For a 409 this reads "409: Failed to upload company ... - Conflict";
                // Enum.GetName returns null for a code HttpStatusCode does not define, which
                // leaves the suffix empty.
                result.Messages = new List<string> { $"{response.StatusCode}: Failed to upload company to the Employee Self Service web portal - {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}" };
                return result;
            }
            catch (System.Exception ex)
            {
                // The exception handler builds the returned result itself, with this text as the
                // message prefix.
                return new HandleServiceExceptions().HandleException(ex,
                    "Failed to upload company to the Employee Self Service web portal -");
            }
        }

        public IResult<EssResultType> RegisterServices(EssRegisterServicesDto serviceRequest, string jwtToken, string companyId)
        {
            var result = new Result<EssResultType>
            {
                Data = EssResultType.Exception
            };

            try
            {
                // The company id goes into the URL path, while the body comes from the creator.
                var response = _coreApi.CoreCompaniesCompanyIdServicesPostWithHttpInfo(_creator.GetRegisterServicesRequest(serviceRequest), jwtToken, companyId);

                // Unlike company creation, service registration is only successful on 202
                // Accepted.
                if (response.StatusCode == (int) System.Net.HttpStatusCode.Accepted)
                {
                    result.Succeeded = true;
                    result.Data = EssResultType.Success;
                    result.Messages = new List<string> { $"Services successfully registered on Employee Self Service web portal." };
                    return result;
                }

                result.Messages = new List<string> { $"{response.StatusCode}: Failed to register services on the Employee Self Service web portal - {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}" };
                return result;
            }
            catch (System.Exception ex)
            {
                return new HandleServiceExceptions().HandleException(ex, "Failed to register services on the Employee Self Service web portal");
            }
        }
    }
}
