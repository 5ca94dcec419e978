using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    /// <summary>
    /// Class for the handling of the <see cref="UploadP60sRequest"/> post.
    /// Handles the sending of online P60s to the online service in a paginated way.
    /// </summary>
    public class UploadP60sHandler : IRequestHandler<UploadP60sRequest, UploadP60sResponse>
    {
        private readonly IExportDocumentsOperations _documentOperations;
        private readonly IIdCacheOperations _idcache;
        private readonly IOptions<IExportDocumentsOptions> _options;
        private readonly ILogger _logger;

        /// <summary>
        /// Initialises a new instance of the <see cref="UploadP60sHandler" />.
        /// </summary>
        /// <param name="documentOperations">For interacting with online P60s</param>
        /// <param name="idcache">For caching the ids of P60s known to the online service</param>
        /// <param name="sessionSettings">Session settings (not used)</param>
        /// <param name="options">For accessing options</param>
        /// <param name="logger">For logging</param>
        public UploadP60sHandler(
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
        /// Handles the sending of online P60s to the online service in a paginated way.
        /// </summary>
        /// <param name="request">The collection of online P60s to send</param>
        /// <param name="cancellationToken">The cancellation token (not used)</param>
        public async Task<UploadP60sResponse> Handle(UploadP60sRequest request, CancellationToken cancellationToken)
        {
            // check request is not null
            if (request == null)
            {
                _logger.LogWarning("UploadP60sHandler: Request must not be null.");
                return BaseResponse.Fail<UploadP60sResponse>("Request must not be null.");
            }

            // check company id is not null/empty
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("UploadP60sHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<UploadP60sResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("UploadP60sHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UploadP60sResponse>("AuthenticationToken must not be null or empty.");
            }

            var response = new UploadP60sResponse
            {
                Succeeded = true
            };

            // check if any p60s
            if (request.OnlineP60s?.P60s == null || !request.OnlineP60s.P60s.Any())
            {
                _logger.LogWarning("UploadP60sHandler: UploadP60sRequest contains no P60s to upload.");
                // An empty or missing list is not an error: the response reports success with
                // nothing uploaded.
                return response;
            }

            response.P60s.SuppressEmails = request.OnlineP60s.SuppressEmails;
            response.P60s.SuppressNotifications = request.OnlineP60s.SuppressNotifications;

            try
            {
                // if the id cache is not yet filled, retrieve the existing records from the service and cache their ids
                if (!_idcache.DoesP60CacheExist())
                {
                    IResult<IList<OnlineP60>> result = await _documentOperations.GetRemoteP60sAsync(request.CompanyId, request.AuthenticationToken);
                    if (result.Succeeded)
                    {
                        _idcache.AddP60sToCache(result.Data);
                    }
                    else
                    {
                        // A failed fetch aborts the whole upload before anything is sent, since
                        // records could not be classified.
                        return BaseResponse.Fail<UploadP60sResponse>(result.Messages);
                    }
                }

                //separate P60s for updating from the new P60 sends
                var newP60s = new List<OnlineP60>();
                var updatedP60s = new List<OnlineP60>();
                foreach (var uploadP60 in request.OnlineP60s.P60s)
                {
                    if (!IsInIdCache(uploadP60))
                        newP60s.Add(uploadP60);
                    else
                        updatedP60s.Add(uploadP60);
                }

                //send new P60 records first
                if (newP60s.Any())
                {
                    var uploadPageSize = _options.Value.UploadPageSize;
                    var skip = 0;

                    var batch = newP60s.Take(uploadPageSize).ToList();
                    // The response.Succeeded check stops any further pages once a page has failed
                    // and its retry as updates has not fully succeeded, so later new records are
                    // never sent.
                    while (batch.Any() && response.Succeeded == true)
                    {
                        await _documentOperations
                            .InsertP60sAsync(request.CompanyId?.ToUpperInvariant(), batch, request.OnlineP60s.SuppressEmails, request.OnlineP60s.SuppressNotifications, request.AuthenticationToken)
                            .OnSuccess(result =>        //once a success, log the uploaded records to the list
                            {
                                _idcache.AddP60sToCache(batch);
                                // The response collects every record that reached the service, in
                                // page order, followed by updates.
                                response.P60s.P60s.AddRange(batch);
                            })
                            .OnFailure(async result =>  //in the event of failure, send the records that failed to insert as updates to track the ones that fail and those that succeed.
                            {
                                await PatchFailedInserts(result, response, batch, request.CompanyId, request.AuthenticationToken);
                            });
                        
                        //take the next batch and process them
                        skip += batch.Count;
                        // Paging example: with UploadPageSize 50 and 120 new records, the batches
                        // hold 50, 50 and 20, and the fourth Take returns empty, ending the loop.
                        // With a page size of 0 the first batch is empty and no new records are
                        // inserted.
                        batch = newP60s.Skip(skip).Take(uploadPageSize).ToList();
                    }
                }

                //finally process all the updated records
                if (response.Succeeded && updatedP60s.Any())
                {
                    await UpdateP60s(updatedP60s, request.OnlineP60s.SuppressEmails, request.CompanyId, request.AuthenticationToken)
                        .OnSuccess(result =>
                        {
                            // Re-adding ids already in the cache covers records whose Id was
                            // switched to PreviousId during classification.
                            _idcache.AddP60sToCache(updatedP60s);
                            response.P60s.P60s.AddRange(updatedP60s);
                        })
                        .OnFailure(async result =>
                        {
                            await InsertFailedUpdateP60s(result, response, updatedP60s, request.CompanyId, request.AuthenticationToken);
                        });
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error occurred while uploading P60s to service");
                // The inner exception's message is preferred, falling back to the outer one when
                // there is no inner exception.
                response.Fail(ex.InnerException?.Message ?? ex.Message);
            }

            return response;
        }

        //if there is no element in the request id cache, we try the cache for any element with the previous id, and if we find it we update the input id to the previous id
        //this is done so we do not duplicate P60s and update the existing one instead
        private bool IsInIdCache(OnlineP60 item)
        {
            // Classification has a side effect: when only PreviousId is cached, the record's Id is
            // overwritten with PreviousId, so the upload targets the existing remote record
            // instead of creating a duplicate.
            var inIdCache = _idcache.IsP60InCache(item.Id);
            if (!inIdCache && _idcache.IsP60InCache(item.PreviousId))
            {
                item.Id = item.PreviousId;
                inIdCache = true;
            }
            return inIdCache;
        }

        //the bulk insert call returns which records fail to insert. this sends those records as updates and tallies successful and failed inserted records
        private async Task PatchFailedInserts(IResult<IList<OnlineP60>> result, UploadP60sResponse response, List<OnlineP60> batch, string companyId, string token)
        {
            // result.Data holds only the records the service rejected on insert; an empty or null
            // list means the failure gave no per-record detail, so the whole batch is treated as
            // failed.
            if (result.Data != null && result.Data.Any())
            {
                await UpdateP60s(result.Data, response.P60s.SuppressEmails, companyId, token)
                    .OnSuccess(updateResult =>
                    {
                        // When the update retry succeeds, every record in the batch has reached
                        // the service, either by insert or by update, so the full batch is cached
                        // and reported.
                        _idcache.AddP60sToCache(batch);
                        response.P60s.P60s.AddRange(batch);
                    })
                    .OnFailure(updateResult =>
                    {
                        // Records are matched by Id, which relies on UpdateP60s having rewritten
                        // ids on the same objects; anything not returned as a failed update counts
                        // as uploaded.
                        var uploadedRecords = batch.Where(p => !(updateResult.Data ?? result.Data).Any(u => u.Id == p.Id)).ToList();

                        _idcache.AddP60sToCache(uploadedRecords);
                        response.P60s.P60s.AddRange(uploadedRecords);

                        _logger.LogError("Failed to upload some P60s in batch to service: {Messages}", string.Join(", ", updateResult.Messages ?? new List<string>()));
                        response.Fail(updateResult.Messages);
                    });
            }
            else
            {
                _logger.LogError("Failed to upload P60 batch to service: {Messages}", string.Join(", ", result.Messages ?? new List<string>()));
                response.Fail(result.Messages);
            }
        }

        //returns which updated p60s failed, and attempts to insert those records
        private async Task InsertFailedUpdateP60s(IResult<IList<OnlineP60>> updateP60sResult, UploadP60sResponse response, List<OnlineP60> updatedP60s, string companyId, string token)
        {
            if (updateP60sResult.Data != null && updateP60sResult.Data.Any())
            {
                await _documentOperations.InsertP60sAsync(companyId?.ToUpperInvariant(), updateP60sResult.Data, response.P60s.SuppressEmails, response.P60s.SuppressNotifications, token)
                    .OnSuccess(insertResult =>
                    {
                        response.P60s.P60s.AddRange(updatedP60s);
                        _idcache.AddP60sToCache(updatedP60s);
                        // A successful insert of the failed updates sets Succeeded back to true,
                        // overriding the failure state left by the update step.
                        response.Succeeded = true;
                    })
                    .OnFailure(insertResult =>
                    {
                        _logger.LogError("Failed to update some P60s in batch to service: {Messages}", string.Join(", ", insertResult.Messages ?? new List<string>()));
                        // The updated records are added to the response even though the insert
                        // retry failed, while the cache is not touched for them.
                        response.P60s.P60s.AddRange(updatedP60s);
                        response.Fail(insertResult.Messages);
                    });
            }
            else
            {
                _logger.LogError("Failed to update P60s batch to service: {Messages}", string.Join(", ", updateP60sResult.Messages ?? new List<string>()));
                response.Fail(updateP60sResult.Messages);
            }
        }

        //function executing the update call to the service and replaces id's if the input id is not in the id cache
        private async Task<IResult<IList<OnlineP60>>> UpdateP60s(IList<OnlineP60> p60s, bool suppressEmails, string companyId, string token)
        {
            foreach (var p60 in p60s)
            {
                // IsInIdCache already swaps to PreviousId when that id is cached. Here the Id is
                // also set to PreviousId when neither id is cached, so every record sent as an
                // update carries either a cached id or its PreviousId.
                if (!this.IsInIdCache(p60))
                {
                    p60.Id = p60.PreviousId;
                }
            }

            return await _documentOperations.UpdateP60sAsync(companyId?.ToUpperInvariant(), p60s, suppressEmails, token);
        }
    }
}
