/*
 * Uploads a request's payslips to a document service and returns which of them were sent. Each
 * payslip is checked against an Id cache: uncached ones are inserted in pages of UploadPageSize,
 * and cached ones are updated in a single call. If an insert fails and the service returns
 * records, those records are retried as updates. If an update fails with returned records, they
 * are retried as inserts. The first failure stops any remaining pages and skips the update step.
 * Exceptions are caught and turned into a failed response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.ExportDocuments.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class UploadPayslipsHandler : IRequestHandler<UploadPayslipsRequest, UploadPayslipsResponse>
    {
        /// <summary>
        /// Service client whose insert and update calls report Succeeded, Data (records to retry)
        /// and Messages.
        /// </summary>
        private readonly IExportDocumentsOperations _documentOperations;
        /// <summary>
        /// Cache of payslip Ids that decides between insert and update; inserted pages are added to
        /// it so later uploads update them.
        /// </summary>
        private readonly IIdCacheOperations _idcache;
        /// <summary>
        /// Supplies UploadPageSize, the number of new payslips sent per insert call.
        /// </summary>
        private readonly IOptions<IExportDocumentsOptions> _options;
        private readonly ILogger _logger;

        /// <summary>
        /// Each stored dependency is required; a null one throws ArgumentNullException here rather
        /// than failing later inside Handle.
        /// </summary>
        public UploadPayslipsHandler(
            IExportDocumentsOperations documentOperations,
            IIdCacheOperations idcache,
            ISessionSettings sessionSettings,
            IOptions<IExportDocumentsOptions> options,
            ILogger logger)
        {
            _documentOperations = documentOperations ?? throw new ArgumentNullException(nameof(documentOperations));
            _idcache = idcache ?? throw new ArgumentNullException(nameof(idcache));
            _options = options ?? throw new ArgumentNullException(nameof(options));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Invalid input is reported as a failed response with a logged warning, not as an
        /// exception.
        /// </summary>
        public async Task<UploadPayslipsResponse> Handle(UploadPayslipsRequest request, CancellationToken cancellationToken)
        {
            // Validate request.
            if (request == null)
            {
                _logger.LogWarning($"{nameof(UploadPayslipsHandler)}: Request must not be null.");
                return BaseResponse.Fail<UploadPayslipsResponse>("Request must not be null.");
            }
            // A whitespace-only CompanyId counts as missing, the same as null or empty.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning($"{nameof(UploadPayslipsHandler)}: CompanyId must not be null or empty.");
                return BaseResponse.Fail<UploadPayslipsResponse>("CompanyId must not be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning($"{nameof(UploadPayslipsHandler)}: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UploadPayslipsResponse>("AuthenticationToken must not be null or empty.");
            }

            // Init result.
            UploadPayslipsResponse result = new UploadPayslipsResponse { Payslips = new OnlinePayslips { Payslips = new List<OnlinePayslip>() }, Succeeded = true };

            // Validate the payslips.
            if (request.Payslips?.Payslips == null || !request.Payslips.Payslips.Any())
            {
                // An empty or missing payslip list is not an error: the response stays Succeeded
                // and simply echoes what was sent.
                _logger.LogWarning($"{nameof(UploadPayslipsHandler)}: UploadPayslipsRequest contains no payslips to upload.");
                // Returns the request's own payslips object, which is null when request.Payslips
                // was null.
                result.Payslips = request.Payslips;
                return result;
            }

            try
            {
                // Check if payslips are in cache and split into payslips to insert and those to update.

                List<OnlinePayslip> toInsert = new List<OnlinePayslip>();
                List<OnlinePayslip> toUpdate = new List<OnlinePayslip>();
                // Payslips whose Id is already cached go to the update list; all others go to the
                // insert list.
                foreach (var p in request.Payslips.Payslips)
                {
                    if (!_idcache.IsPayslipInCache(p.Id))
                    {
                        toInsert.Add(p);
                    }
                    else
                    {
                        toUpdate.Add(p);
                    }
                }

                result.Succeeded = true;

                if (toInsert.Count > 0)
                {
                    // Upload new payslips.


                    int pageSize = _options.Value.UploadPageSize;
                    int pos = 0;
                    List<OnlinePayslip> thisPage = toInsert.Take(pageSize).ToList();
                    // Once any page fails, Succeeded is false and the remaining pages are never
                    // sent.
                    while (thisPage != null && thisPage.Count > 0 && result.Succeeded)
                    {
                        var insertResult = await _documentOperations.InsertPayslipsAsync(
                                                request.CompanyId?.ToUpperInvariant(),
                                                thisPage,
                                                request.Payslips.SuppressEmails,
                                                request.Payslips.SuppressNotifications,
                                                request.AuthenticationToken)
                                            .ConfigureAwait(false);
                        // Only successfully inserted pages are cached and listed in the response.
                        if (insertResult.Succeeded)
                        { 
                            _idcache.AddPayslipsToCache(thisPage);
                            result.Payslips.Payslips.AddRange(thisPage);
                        }
                        else if (insertResult.Data != null && insertResult.Data.Any())
                        {
                            // This batch has stopped the upload, try re-uploading suspect updates. Add new records found to cache.



                            var updateResult = await _documentOperations.UpdatePayslipsAsync(
                                request.CompanyId?.ToUpperInvariant(),
                                insertResult.Data,
                                request.Payslips.SuppressEmails,
                                request.AuthenticationToken)
                            .ConfigureAwait(false);
                            // If the retry as an update succeeds, the whole page counts as
                            // uploaded.
                            if (updateResult.Succeeded)
                            {
                                _idcache.AddPayslipsToCache(thisPage);
                                result.Payslips.Payslips.AddRange(thisPage);
                            }
                            else
                            {
                                // If the update retry fails, payslips whose Id is absent from
                                // updateResult.Data are kept as uploaded. For example, with a page
                                // of A, B and C and Data holding B, A and C are cached and
                                // reported, and the run is marked failed.
                                var notUploaded = thisPage.Where(p => !updateResult.Data.Any(u => u.Id == p.Id)).ToList();
                                if (notUploaded.Count > 0)
                                {
                                    _idcache.AddPayslipsToCache(notUploaded);
                                    result.Payslips.Payslips.AddRange(notUploaded);
                                }
                                // Null message lists are logged as empty text.
                                _logger.LogError("Failed to upload some payslips in batch to service: {Messages}", string.Join(", ", updateResult.Messages ?? Enumerable.Empty<string>()));
                                // Service messages replace any earlier response messages.
                                result.Messages = updateResult.Messages?.ToList();
                                result.Succeeded = false;
                            }
                        }
                        else
                        {
                            // A failed insert with no returned records leaves this page uncached
                            // and unreported, then ends the loop.
                            _logger.LogError("Failed to upload payslip batch to service: {Messages}", string.Join(", ", insertResult.Messages ?? new List<string>()));
                            result.Messages = insertResult.Messages?.ToList();
                            result.Succeeded = false;
                        }
                        // pos advances by the number of items actually taken, so the final short
                        // page ends the loop on the next Skip.
                        pos += thisPage.Count;
                        thisPage = toInsert.Skip(pos).Take(pageSize).ToList();
                    }
                }

                // The update step runs only if every insert page succeeded.
                if (result.Succeeded && toUpdate.Count > 0)
                {
                    // All cached payslips go in one update call, with no paging.
                    var updateResult = await _documentOperations.UpdatePayslipsAsync(
                        request.CompanyId?.ToUpperInvariant(),
                        toUpdate,
                        request.Payslips.SuppressEmails,
                        request.AuthenticationToken)
                    .ConfigureAwait(false);
                    if (updateResult.Succeeded)
                    {
                        // Updated payslips are already cached, so only the response list grows.
                        result.Payslips.Payslips.AddRange(toUpdate);
                    }
                    else if (updateResult.Data != null && updateResult.Data.Any())
                    {
                        // re-insert those records returned.
                        
                        var insertResult = await _documentOperations.InsertPayslipsAsync(
                            request.CompanyId?.ToUpperInvariant(),
                            updateResult.Data,
                            request.Payslips.SuppressEmails,
                            request.Payslips.SuppressNotifications,
                            request.AuthenticationToken)
                        .ConfigureAwait(false);
                        // If re-inserting the returned records succeeds, every payslip in the
                        // update list is reported as sent. The cache is not changed on this path.
                        if (insertResult.Succeeded)
                        {
                            result.Payslips.Payslips.AddRange(toUpdate);
                        }
                        else
                        {
                            // On a failed re-insert, no update payslips are added to the response.
                            _logger.LogError("Failed to update some payslips in batch to service: {Messages}", string.Join(", ", insertResult.Messages ?? new List<string>()));
                            result.Messages = insertResult.Messages?.ToList();
                            result.Succeeded = false;
                        }
                    }
                    else
                    {
                        // A failed update with no returned records marks the run failed without a
                        // retry.
                        _logger.LogError("Failed to update payslip batch to service: {Messages}", string.Join(", ", updateResult.Messages ?? new List<string>()));
                        result.Messages = updateResult.Messages?.ToList();
                        result.Succeeded = false;
                    }

                }


            }
            catch (Exception ex)
            {
                // Covers exceptions from the cache or service calls. Payslips already added to the
                // response stay there.
                _logger.LogError(ex, "Error occurred while uploading payslips to service");
                result.Succeeded = false;
                // Uses the inner exception's message when there is one. The message is appended
                // only if Messages already holds a list.
                result.Messages?.Add(ex.InnerException?.Message ?? ex.Message);
            }

            // The response lists every payslip confirmed so far, even when Succeeded is false.
            return result;
        }
    }
}
