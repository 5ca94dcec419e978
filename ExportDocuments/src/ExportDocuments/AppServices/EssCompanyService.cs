/*
 * Reads, creates and updates a company record through the ESS core API and registers services for
 * it, recording outcomes in the shared validation log instead of throwing. Each public call passes
 * the bearer token and company id straight to the API client held in _coreApi. A status other than
 * the expected success code goes to AddError, and exceptions go to the base HandleException. A 409
 * conflict on create or service registration is not logged as an error. Service enums are
 * translated between the local EssServices enum and the client's enums in both directions. Callers
 * learn whether an operation worked by inspecting the log, as DoesCompanyExist does.
 */
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Helpers;
using ESSClient.Model;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Projections;
using Newtonsoft.Json;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Company = ExportDocuments.DomainServices.Projections.Company;

namespace ExportDocuments.AppServices
{
    internal class EssCompanyService : BaseService, IEssCompanyService
    {
        /// <summary>
        /// Every API call in this class goes through this client, which is either injected or built
        /// from the runtime service URL.
        /// </summary>
        private readonly ICoreApi _coreApi;
        
        /// <summary>
        /// Builds its own CoreApi against RuntimeSettings.Instance.serviceurl, so that setting must
        /// be loaded before this service is constructed.
        /// </summary>
        internal EssCompanyService(IValidationCollection log,  Company company, IToken token, IProfiler profiler)
            : base(log, company, token, profiler)
        {
            _coreApi = new CoreApi(RuntimeSettings.Instance.serviceurl);
        }

        /// <summary>
        /// Uses the supplied ICoreApi instance instead of building one from settings.
        /// </summary>
        internal EssCompanyService(ICoreApi api, IValidationCollection log, Company company, IToken token, IProfiler profiler) 
            : base(log, company, token, profiler)
        {
            _coreApi = api;
        }

        /// <summary>
        /// Returns the mapped company only on a 200 answer; any other status is logged and gives
        /// null, and an exception is handed to HandleException and also gives null. A null result
        /// therefore does not by itself say whether the company is absent or the call failed, so
        /// the log has to be checked.
        /// </summary>
        public EssCompany GetEssCompany(string bearerToken, string companyId)
        {
            try
            {
                var result = _coreApi.CoreCompaniesCompanyIdGetWithHttpInfo(companyId, bearerToken);
                // The null-conditional makes a null response take this branch too, because a null
                // StatusCode never equals 200.
                if (result?.StatusCode != 200)
                {
                    AddError(result);
                    return null;
                }

                return MapApiCompanyResponseToSdk(result.Data);

            }
            catch (Exception e)
            {
                this.HandleException(e);
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the shared log reports success and a company actually came back.
        /// A non-200 lookup is logged by GetEssCompany, so it yields false.
        /// </summary>
        public bool DoesCompanyExist(string bearerToken, string companyId)
        {
            var company = GetEssCompany(bearerToken, companyId);

            if (_log.Succeeded && company != null)
            {
                return true;
            }

            return false;
        }

        public void CreateCompany(CreateCompanyDto dto, string bearerToken, string companyId)
        {
            // A null dto adds a description-only log entry and returns without calling the API.
            if (dto == null)
            {
                _log.Add(new SDK.AppServices.ValidationResultClientImpl()
                {
                    Description = "Failed to create company - no company data provided."
                });
                return;
            }

            try
            {
                // The constructor arguments are positional, so their order must match the client
                // model's constructor; the companyId parameter is passed last as the new company's
                // id.
                var essCompany = new CreateCompanyRequest(
                    dto.SuppressEmail,
                    dto.Name,
                    dto.AddressLine1,
                    dto.AddressLine2,
                    dto.AddressLine3,
                    dto.AddressLine4,
                    dto.AddressLine5,
                    dto.Country,
                    dto.Email,
                    dto.Telephone,
                    dto.Information,
                    dto.AccountNumber,
                    dto.SubscriptionNumber,
                    dto.Postcode,
                    dto.Paye,
                    companyId);

                var result = _coreApi.CoreCompaniesPostWithHttpInfo(essCompany, bearerToken);

                // Creation is expected to answer 201 Created; any other code is logged with its
                // numeric status.
                if (result.StatusCode != 201)
                {
                    AddError(result, _log);
                }
            }
            catch (ApiException apiException)
            {
                // A 409 conflict is swallowed, so creating a company that already exists leaves no
                // error in the log.
                if (apiException.ErrorCode != 409)
                {
                    HandleException(apiException);
                }
            }
            catch (Exception e)
            {
                this.HandleException(e);
            }
        }

        /// <summary>
        /// Sends a PATCH and expects 204 No Content. Only ApiException is caught here, so any other
        /// exception reaches the caller.
        /// </summary>
        public void UpdateCompany(UpdateCompanyDto updateCompanyDto, string bearerToken, string companyId)
        {
            if (updateCompanyDto == null)
            {
                _log.Add(new SDK.AppServices.ValidationResultClientImpl()
                {
                    Description = "Failed to update company - no company data provided."
                });
                return;
            }

            try
            {
                // The final constructor argument is passed as null, so that field of the update
                // request is left unset.
                var updateCompanyRequest = new UpdateCompanyRequest(
                    updateCompanyDto.Name,
                    updateCompanyDto.AddressLine1,
                    updateCompanyDto.AddressLine2,
                    updateCompanyDto.AddressLine3,
                    updateCompanyDto.AddressLine4,
                    updateCompanyDto.AddressLine5,
                    updateCompanyDto.Country,
                    updateCompanyDto.Postcode,
                    updateCompanyDto.Email,
                    updateCompanyDto.Paye,
                    updateCompanyDto.Telephone,
                    null);

                var result = _coreApi.CoreCompaniesCompanyIdPatchWithHttpInfo(updateCompanyRequest, bearerToken, companyId);

                if (result.StatusCode != 204)
                {
                    AddError(result, _log);
                }
            }
            catch (ApiException exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Behaves like UpdateCompany, but awaits the asynchronous PATCH call. It also catches only
        /// ApiException.
        /// </summary>
        public async Task UpdateCompanyAsync(UpdateCompanyDto updateCompanyDto, string bearerToken, string companyId)
        {
            if (updateCompanyDto == null)
            {
                _log.Add(new SDK.AppServices.ValidationResultClientImpl()
                {
                    Description = "Failed to update company - no company data provided."
                });
                return;
            }

            try
            {
                var updateCompanyRequest = new UpdateCompanyRequest(
                   updateCompanyDto.Name,
                   updateCompanyDto.AddressLine1,
                   updateCompanyDto.AddressLine2,
                   updateCompanyDto.AddressLine3,
                   updateCompanyDto.AddressLine4,
                   updateCompanyDto.AddressLine5,
                   updateCompanyDto.Country,
                   updateCompanyDto.Postcode,
                   updateCompanyDto.Email,
                   updateCompanyDto.Paye,
                   updateCompanyDto.Telephone,
                   null);

                var result = await _coreApi.CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(updateCompanyRequest, bearerToken, companyId);

                if (result.StatusCode != 204)
                {
                    AddError(result, _log);
                }
            }
            catch (ApiException exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Wraps the single service in a one-item list so that it shares the batch registration
        /// path.
        /// </summary>
        public void RegisterService(string bearerToken, string companyId, EssServices service, bool suppressEmail)
        {
            var services = new List<EssServices> { service };

            RegisterServices(bearerToken, companyId, services, suppressEmail);
        }

        /// <summary>
        /// A null or empty collection does nothing and adds no log entry. Otherwise each service is
        /// mapped to the client enum and all of them are sent in one POST.
        /// </summary>
        public void RegisterServices(string bearerToken, string companyId, ICollection<EssServices> services, bool suppressEmail)
        {
            if (services != null && services.Any())
            {
                try
                {
                    var sdkCompatibleServicesEnumList = services.Select(MapSdkServiceEnumsToEssClient).ToList();

                    var essCompanyServices = new CompanyRegisterServicesRequest(
                        suppressEmail || services.Any(x => x == EssServices.CakeHRInvitation),
                        sdkCompatibleServicesEnumList
                    );

                    var result = _coreApi.CoreCompaniesCompanyIdServicesPostWithHttpInfo(essCompanyServices, bearerToken, companyId);

                    // Both 202 Accepted and 409 Conflict count as success, so re-registering a
                    // service that is already registered is not logged as an error.
                    if (result.StatusCode != 202 && result.StatusCode != 409)
                    {
                        AddError(result, _log);
                    }
                }
                catch (ApiException apiException)
                {
                    // A 409 thrown as an exception is ignored in the same way as a returned 409.
                    if(apiException.ErrorCode != 409)
                    {
                        HandleException(apiException);
                    }
                }
                catch (Exception e)
                {
                    this.HandleException(e);
                }
            }
        }

        /// <summary>
        /// Any EssServices value not listed here, including Unspecified, is sent as Payslip.
        /// </summary>
        private CompanyRegisterServicesRequest.ServicesEnum MapSdkServiceEnumsToEssClient(EssServices service)
        {
            switch (service)
            {
                case EssServices.Payslip:
                    return CompanyRegisterServicesRequest.ServicesEnum.Payslip;
                case EssServices.Payroll:
                    return CompanyRegisterServicesRequest.ServicesEnum.Payroll;
                case EssServices.PayrollGroup:
                    return CompanyRegisterServicesRequest.ServicesEnum.PayrollGroup;
                case EssServices.CakeHRInvitation:
                    return CompanyRegisterServicesRequest.ServicesEnum.CakeHRInvitation;
                case EssServices.EmployerPortalInvitation:
                    return CompanyRegisterServicesRequest.ServicesEnum.EmployerPortalInvitation;
                default:
                    return CompanyRegisterServicesRequest.ServicesEnum.Payslip;
            }
        }

        /// <summary>
        /// Any client service value not listed here becomes EssServices.Unspecified.
        /// </summary>
        private EssServices MapEssClientServiceEnumsToSdk(ESSClient.Model.Services service)
        {
            switch (service)
            {
                case ESSClient.Model.Services.Payslip:
                    return EssServices.Payslip;
                case ESSClient.Model.Services.Payroll:
                    return EssServices.Payroll;
                case ESSClient.Model.Services.PayrollGroup:
                    return EssServices.PayrollGroup;
                case ESSClient.Model.Services.CakeHRInvitation:
                    return EssServices.CakeHRInvitation;
                case ESSClient.Model.Services.EmployerPortalInvitation:
                    return EssServices.EmployerPortalInvitation;
                default:
                    return EssServices.Unspecified;
            }
        }

        internal class ApiExceptionErrorContent
        {
            [JsonProperty("type")]
            internal string Type { get; set; }

            [JsonProperty("title")]
            internal string Title { get; set; }

            [JsonProperty("status")]
            internal string Status { get; set; }

            [JsonProperty("traceId")]
            internal string TraceId { get; set; }
        }

        /// <summary>
        /// Logs the numeric status as Id and the matching HttpStatusCode name as Description, for
        /// example 404 becomes "NotFound". A code with no named member gets a null description, and
        /// a null response adds nothing.
        /// </summary>
        private void AddError<T>(ApiResponse<T> response, IValidationCollection log)
        {
            if (response != null)
            {
                log.Add(new SDK.AppServices.ValidationResultClientImpl()
                {
                    Id = response.StatusCode,
                    Description = Enum.GetName(typeof(HttpStatusCode), response.StatusCode)
                });
            }
        }

        /// <summary>
        /// Copies the response field by field, renaming Paye to PayeReference and Created/Updated
        /// to CreatedDate/UpdatedDate, and converts each service through
        /// MapEssClientServiceEnumsToSdk. A null response maps to null.
        /// </summary>
        private Interfaces.DTOs.EssCompany MapApiCompanyResponseToSdk(CompanyResponse essClientResponse)
        {
            if (essClientResponse != null)
            {
                return new Interfaces.DTOs.EssCompany
                {
                    Id = essClientResponse.Id,
                    Name = essClientResponse.Name,
                    AddressLine1 = essClientResponse.AddressLine1,
                    AddressLine2 = essClientResponse.AddressLine2,
                    AddressLine3 = essClientResponse.AddressLine3,
                    AddressLine4 = essClientResponse.AddressLine4,
                    AddressLine5 = essClientResponse.AddressLine5,
                    Postcode = essClientResponse.Postcode,
                    Country = essClientResponse.Country,
                    Telephone = essClientResponse.Telephone,
                    Email = essClientResponse.Email,
                    PayeReference = essClientResponse.Paye,
                    Information = essClientResponse.Information,
                    CreatedDate = essClientResponse.Created,
                    UpdatedDate = essClientResponse.Updated,
                    Services = essClientResponse.Services.Select(MapEssClientServiceEnumsToSdk).ToList()
                };
            }

            return null;
        }
    }
}
