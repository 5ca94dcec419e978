/*
 * Reads and updates a company's subscription, meaning its account number and subscription number,
 * through the ESS subscription API in both synchronous and asynchronous forms. Each call passes
 * the bearer token and company id through unchanged. A status other than the expected one (200 for
 * reads, 204 for updates) is recorded with the base AddError. Any exception is handed to
 * HandleException, after which the read methods return null. Responses are converted to
 * EssSubscription by Map.
 */
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Model;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.AppServices.Settings;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using System;
using System.Threading.Tasks;
using Company = ExportDocuments.DomainServices.Projections.Company;

namespace ExportDocuments.AppServices
{
    internal class EssSubscriptionService : BaseService, ISubscriptionService
    {
        /// <summary>
        /// This client is always built from RuntimeSettings.Instance.serviceurl in the constructor;
        /// no constructor accepts one from outside.
        /// </summary>
        private readonly SubscriptionApi _coreApi;
        
        public EssSubscriptionService(IValidationCollection log, Company company, IToken token, IProfiler profiler)
            : base(log, company, token, profiler)
        {
            _coreApi = new SubscriptionApi(RuntimeSettings.Instance.serviceurl);
        }

        /// <summary>
        /// On a non-200 status the error is logged, but the response data is still passed to Map
        /// and returned.
        /// </summary>
        public EssSubscription GetSubscription(string bearerToken, string companyId)
        {
            try
            {
                var apiResponse = _coreApi.CoreCompaniesCompanyIdSubscriptionGetWithHttpInfo(companyId, bearerToken);
                if (apiResponse.StatusCode != 200)
                {
                    AddError(apiResponse);
                }

                return Map(apiResponse.Data);
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        /// <summary>
        /// Follows the same steps as GetSubscription, with the API call awaited.
        /// </summary>
        public async Task<EssSubscription> GetSubscriptionAsync(string bearerToken, string companyId)
        {
            try
            {
                var apiResponse = await _coreApi.CoreCompaniesCompanyIdSubscriptionGetAsyncWithHttpInfo(companyId, bearerToken);
                if (apiResponse.StatusCode != 200)
                {
                    AddError(apiResponse);
                }

                return Map(apiResponse.Data);
            }
            catch (Exception e)
            {
                HandleException(e);
            }

            return null;
        }

        /// <summary>
        /// A null dto adds a description-only log entry and returns before any API call.
        /// </summary>
        public void UpdateSubscription(string bearerToken, string companyId, UpdateSubscriptionDto updateSubscriptionDto)
        {
            if (updateSubscriptionDto == null)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    Description = "Failed to update subscription - no subscription data provided."
                });
                return;
            }

            try
            {
                // Both constructor arguments are null and the two fields are then set through
                // properties. The dto's SerialNumber goes into SubscriptionNumber.
                var updateSubscription = new UpdateSubscriptionRequest(null, null)
                {
                    AccountNumber = updateSubscriptionDto.AccountNumber,
                    SubscriptionNumber = updateSubscriptionDto.SerialNumber
                };
                var apiResponse = _coreApi.CoreCompaniesCompanyIdSubscriptionPatchWithHttpInfo(updateSubscription, bearerToken, companyId);
                if (apiResponse.StatusCode != 204)
                {
                    AddError(apiResponse);
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateSubscription, with the PATCH awaited. As in the
        /// synchronous version, a non-204 status is logged.
        /// </summary>
        public async Task UpdateSubscriptionAsync(string bearerToken, string companyId, UpdateSubscriptionDto updateSubscriptionDto)
        {
            if (updateSubscriptionDto == null)
            {
                _log.Add(new ValidationResultClientImpl
                {
                    Description = "Failed to update subscription - no subscription data provided."
                });
                return;
            }

            try
            {
                var updateSubscription = new UpdateSubscriptionRequest(null, null)
                {
                    AccountNumber = updateSubscriptionDto.AccountNumber,
                    SubscriptionNumber = updateSubscriptionDto.SerialNumber
                };
                var apiResponse = await _coreApi.CoreCompaniesCompanyIdSubscriptionPatchAsyncWithHttpInfo(updateSubscription, bearerToken, companyId);
                if (apiResponse.StatusCode != 204)
                {
                    AddError(apiResponse);
                }
            }
            catch (Exception e)
            {
                HandleException(e);
            }
        }

        /// <summary>
        /// Copies only AccountNumber and SubscriptionNumber from the client model into the DTO.
        /// </summary>
        private EssSubscription Map(Subscription data)
        {
            return new EssSubscription
            {
                AccountNumber = data.AccountNumber,
                SubscriptionNumber = data.SubscriptionNumber
            };
        }
    }
}
