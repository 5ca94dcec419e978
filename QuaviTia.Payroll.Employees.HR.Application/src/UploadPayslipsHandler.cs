/*
 * Sends payslip records to the documents service in batches. Handle checks the request, then asks
 * MappingHelper to split the payslips into New and Update using the id cache. New payslips are
 * sent with a POST; if the POST fails and names the payslips that failed, only those are retried
 * with a PUT. Updated payslips are sent with a PUT, and failed ones are retried with a POST, but
 * only when the new stage left the response successful. Accepted payslips are added to
 * response.Payslips, and only new ones are added to the id cache.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UploadPayslipsHandler : IRequestHandler<UploadPayslipsRequest, UploadPayslipsResponse>
    {
        private readonly IDocumentsServiceClientApi _documentsServiceClientApi;
        private readonly IIdCacheOperations _idcache;
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        public UploadPayslipsHandler(IDocumentsServiceClientApi documentsServiceClientApi, IServiceIdsRepository serviceIdsRepository, IIdCacheOperations idcache, ILogger logger)
        {
            this._documentsServiceClientApi = documentsServiceClientApi ?? throw new ArgumentNullException(nameof(this._documentsServiceClientApi));
            this._idcache = idcache ?? throw new ArgumentNullException(nameof(idcache));
            this._serviceIdsRepository = serviceIdsRepository;
            this._logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Uploads a batch of payslips to service
        /// </summary>
        public async Task<UploadPayslipsResponse> Handle(UploadPayslipsRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                this._logger.LogWarning($"UploadPayslipsHandler: Request must not be null.");
                return BaseResponse.Fail<UploadPayslipsResponse>("Request must not be null.");
            }
            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                this._logger.LogWarning($"UploadPayslipsHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UploadPayslipsResponse>("AuthenticationToken must not be null or empty.");
            }
            if (request?.Payslips == null || request.Payslips.Count == 0)
            {
                this._logger.LogWarning($"UploadPayslipsHandler: No items to process");
                return BaseResponse.Fail<UploadPayslipsResponse>("No items to process");
            }

            // The tenant id is read outside the try block, so an exception here leaves Handle
            // uncaught instead of becoming a failed response.
            var tenantId = this._serviceIdsRepository.GetTenantId();

            // Map the provided payslips into their respective states
            var response = new UploadPayslipsResponse { Succeeded = true };
            try
            {
                // The split is returned to the caller through PayslipStates, whatever the outcome
                // of the uploads.
                var state = MappingHelper.MapPayslipStates(this._idcache, request.Payslips);
                response.PayslipStates = state;
                response.Succeeded = true;

                // Upload each state of payslips
                if (state.New.Count > 0)
                {
                    // Handle new payslips
                    var result = await this._documentsServiceClientApi.PostPayslipsAsync(tenantId, state.New, request.AuthenticationToken);
                    if (!result.Succeeded)
                    {
                        // A retry happens only when the failed POST returned data that lists
                        // failed payslips; otherwise the whole new batch is treated as failed.
                        if (!(result.Data is null) && result.Data.FailedPayslips.Any())
                        {
                            var updateResult = await this._documentsServiceClientApi.PutPayslipsAsync(tenantId, result.Data.FailedPayslips, request.AuthenticationToken);
                            if (!updateResult.Succeeded)
                            {
                                // Items the first POST accepted, and retried items not listed as
                                // failed by the PUT retry, are treated as uploaded and cached.
                                var uploaded = state.New.Where(p => !result.Data.FailedPayslips.Any(u => u.Id == p.Id) || (!(updateResult.Data is null) && !updateResult.Data.FailedPayslips.Any(u => u.Id == p.Id))).ToList();
                                // For example, with New = A, B, C, a POST that fails A and B, and
                                // a PUT retry that fails B, the list comes out as C and A. These
                                // two are cached and returned, and the response is still marked
                                // failed.
                                if (uploaded.Count > 0)
                                {
                                    this._idcache.AddPayslipsToCache(uploaded);
                                    response.Payslips.AddRange(uploaded);
                                }

                                this._logger.LogError("Failed to upload some payslips to service: {Messages}", string.Join(", ", updateResult.Messages ?? Enumerable.Empty<string>()));

                                // This replaces Messages with the messages from the PUT retry, so
                                // the messages from the first POST are not kept.
                                response.Messages = updateResult.Messages?.ToList();
                                response.Succeeded = false;
                            }
                            else
                            {
                                // The PUT retry succeeded, so the whole new batch is cached,
                                // including the payslips the first POST had already accepted.
                                this._idcache.AddPayslipsToCache(state.New);
                                response.Payslips.AddRange(state.New);
                            }
                        }
                        else
                        {
                            this._logger.LogError("Failed to upload payslips to service: {Messages}", string.Join(", ", result.Messages ?? new List<string>()));

                            response.Messages = result.Messages?.ToList();
                            response.Succeeded = false;
                        }
                    }
                    else
                    {
                        this._idcache.AddPayslipsToCache(state.New);
                        response.Payslips.AddRange(state.New);
                    }
                }
                // The update stage is skipped when the new stage set Succeeded to false, so in
                // that case no updated payslips are sent.
                if (state.Update.Count > 0 && response.Succeeded)
                {
                    // Handle updated payslips
                    var result = await this._documentsServiceClientApi.PutPayslipsAsync(tenantId, state.Update, request.AuthenticationToken);
                    if (!result.Succeeded)
                    {
                        if (!(result.Data is null) && result.Data.FailedPayslips.Any())
                        {
                            // This mirrors the new stage, retrying with a POST only the payslips
                            // the PUT reported as failed.
                            var result1 = await this._documentsServiceClientApi.PostPayslipsAsync(tenantId, result.Data.FailedPayslips, request.AuthenticationToken);
                            if (!result1.Succeeded)
                            {
                                this._logger.LogError("Failed to update some payslips in batch to service: {Messages}", string.Join(", ", result1.Messages ?? new List<string>()));

                                response.Messages = result1.Messages?.ToList();
                                response.Succeeded = false;
                            }
                            else
                            {
                                // Updated payslips are returned to the caller but never added to
                                // the id cache, unlike new ones.
                                response.Payslips.AddRange(state.Update);
                            }
                        }
                        else
                        {
                            this._logger.LogError("Failed to update payslip batch to service: {Messages}", string.Join(", ", result.Messages ?? new List<string>()));

                            response.Messages = result.Messages?.ToList();
                            response.Succeeded = false;
                        }
                    }
                    else
                    {
                        response.Payslips.AddRange(state.Update);
                    }
                }
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error occurred while uploading payslips to service");

                response.Succeeded = false;
                // The inner exception's message is preferred when there is one, and it is added
                // only if a Messages list already exists.
                response.Messages?.Add(ex.InnerException?.Message ?? ex.Message);
            }

            // A partial result is still returned: Payslips holds what was accepted, and Succeeded
            // tells whether everything went through.
            return response;
        }
    }
}
