/*
 * Sorts incoming P60 records into new and already-known sets using an id cache, posts the new ones
 * in pages, and puts the known ones in a single call. Each failure is retried the opposite way:
 * records that failed to insert are retried as updates, and records that failed to update are
 * retried as inserts. Records accepted by the service are added to the cache and to response.P60s.
 * The response starts out succeeded and only Fail changes that, except for one success path that
 * sets it back to true. A failed page stops the remaining pages and skips the update step.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadP60sHandler : IRequestHandler<UploadP60sRequest, UploadP60sResponse>
	{
		private readonly IDocumentsServiceClientApi _documentsServiceClientApi;
		private readonly IIdCacheOperations _idcache;
		private readonly IOptions<IEmployeesHrOptions> _options;
		private readonly IServiceIdsRepository _serviceIdsRepository;
		private readonly ILogger _logger;

		public UploadP60sHandler(
			IDocumentsServiceClientApi documentsServiceClientApi,
			IIdCacheOperations idcache,
			ISessionSettings sessionSettings,
			IOptions<IEmployeesHrOptions> options,
			IServiceIdsRepository serviceIdsRepository,
			ILogger logger)
		{
			_documentsServiceClientApi = documentsServiceClientApi ?? throw new ArgumentNullException(nameof(documentsServiceClientApi));
			_idcache = idcache ?? throw new ArgumentNullException(nameof(idcache));
			_options = options ?? throw new ArgumentNullException(nameof(options));
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
			_serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
		}

		public async Task<UploadP60sResponse> Handle(UploadP60sRequest request, CancellationToken cancellationToken)
		{
			// Validate request
			if (request == null)
			{
				_logger.LogWarning($"UploadP60sHandler: Request must not be null.");
				return BaseResponse.Fail<UploadP60sResponse>("Request must not be null.");
			}

			if (string.IsNullOrWhiteSpace(request.CompanyId))
			{
				_logger.LogWarning($"UploadP60sHandler: CompanyId must not be null or empty.");
				return BaseResponse.Fail<UploadP60sResponse>("CompanyId must not be null or empty.");
			}

			if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
			{
				_logger.LogWarning($"UploadP60sHandler: AuthenticationToken must not be null or empty.");
				return BaseResponse.Fail<UploadP60sResponse>("AuthenticationToken must not be null or empty.");
			}

			var tenantId = _serviceIdsRepository.GetTenantId();

			var response = new UploadP60sResponse() { Succeeded = true };

			// A missing or empty list is returned as a success with no calls made. The tenant id
			// has still been read at this point.
			if (request.OnlineP60s == null || !request.OnlineP60s.Any())
			{
				_logger.LogWarning($"UploadP60sHandler: UploadP60sRequest contains no P60s to upload.");

				return response;
			}

			try
			{
				var newP60s = new List<OnlineP60>();
				var updatedP60s = new List<OnlineP60>();

				foreach (var p60 in request.OnlineP60s)
				{
					// IsInIdCache can rewrite p60.Id to its PreviousId, so records in the update
					// set may carry a changed Id from here on.
					if (!IsInIdCache(p60))
					{
						newP60s.Add(p60);
					}
					else
					{
						updatedP60s.Add(p60);
					}
				}

				// Both sets are exposed on the response whatever the later calls return.
				response.P60States.New = newP60s;
				response.P60States.Update = updatedP60s;

				// Post data in pages that MAY include updated P60s that have failed. Uploads will post failures compared against the cache state
				if (newP60s.Any())
				{
					// For example, with a page size of 50 and 120 new records, the pages hold 50,
					// 50 and 20 records. The next Take returns nothing, which ends the loop.
					var uploadPageSize = _options.Value.UploadPageSize;
					var skip = 0;
					var batch = newP60s.Take(uploadPageSize).ToList();

					// A failure recorded on the response by the failure callback stops any further
					// pages from being posted.
					while (batch.Any() && response.Succeeded)
					{
						await _documentsServiceClientApi.PostP60sAsync(tenantId, batch, request.AuthenticationToken)
							.OnSuccess((result) =>
							{
								_idcache.AddP60sToCache(batch);
								response.P60s.AddRange(batch);
							})
							.OnFailure(async (result) =>
							{
								await PatchFailedInserts(result, response, batch, tenantId, request.AuthenticationToken);
							});

						skip += batch.Count;
						batch = newP60s.Skip(skip).Take(uploadPageSize).ToList();
					}
				}

				// Updates run only if every page of new records succeeded.
				if (response.Succeeded && updatedP60s.Any())
				{
					await UpdateP60s(updatedP60s, tenantId, request.AuthenticationToken)
						.OnSuccess((result) =>
						{
							_idcache.AddP60sToCache(updatedP60s);
							response.P60s.AddRange(updatedP60s);
						})
						.OnFailure(async (result) =>
						{
							await InsertFailedUpdateP60s(result, response, updatedP60s, tenantId, request.AuthenticationToken);
						});
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, $"Error occurred while uploading P60s to service");
				response.Fail(ex.InnerException?.Message ?? ex.Message);
			}

			return response;
		}

		/// <summary>
		/// Returns true if the record's Id is cached, or if its PreviousId is cached. In the second
		/// case it also copies PreviousId into Id, so later calls use the cached id.
		/// </summary>
		bool IsInIdCache(OnlineP60 item)
		{
			var itemIn = _idcache.IsP60InCache(item.Id);

			if (!itemIn && _idcache.IsP60InCache(item.PreviousId))
			{
				item.Id = item.PreviousId;
				itemIn = true;
			}
			return itemIn;
		}

		async Task PatchFailedInserts(IResult<P60sResultDto> result, UploadP60sResponse response, List<OnlineP60> batch, Guid tenantId, string token)
		{
			// With no per-record failure details, the whole batch is treated as failed and none of
			// it is cached.
			if (result.Data != null && result.Data.FailedP60s.Any())
			{
				await UpdateP60s(result.Data.FailedP60s, tenantId, token)
					.OnSuccess((updateResult) =>
					{
						_idcache.AddP60sToCache(batch);
						response.P60s.AddRange(batch);
					})
					.OnFailure((updateResult) =>
					{
						// Only records the update did not report as still failing are cached and added
						// to the response.
						var stillFailed = updateResult.Data?.FailedP60s ?? result.Data.FailedP60s;
						// Only records the update reports as still failing are excluded. For
						// example, a batch of A, B and C with B still failing caches and adds A
						// and C. If the update gives no failure list, the failed list from the
						// original insert is used instead.
						var tidyBatch = batch.Where(p => !stillFailed.Any(u => u.Id == p.Id)).ToList();
						_idcache.AddP60sToCache(tidyBatch);
						response.P60s.AddRange(tidyBatch);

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

		/// <summary>
		/// Mirrors PatchFailedInserts for the update step: records that failed to update are posted
		/// as new records.
		/// </summary>
		async Task InsertFailedUpdateP60s(IResult<P60sResultDto> updateP60sResult, UploadP60sResponse response, List<OnlineP60> updatedP60s, Guid tenantId, string token)
		{
			if (updateP60sResult.Data != null && updateP60sResult.Data.FailedP60s.Any())
			{
				await _documentsServiceClientApi.PostP60sAsync(tenantId, updateP60sResult.Data.FailedP60s, token)
					.OnSuccess((insertResult) =>
					{
						response.P60s.AddRange(updatedP60s);
						_idcache.AddP60sToCache(updatedP60s);
						// A successful re-insert sets the response back to succeeded and caches
						// the whole update set.
						response.Succeeded = true;
					})
					.OnFailure((insertResult) =>
					{
						_logger.LogError("Failed to update some P60s in batch to service: {Messages}", string.Join(", ", insertResult.Messages ?? new List<string>()));
						// On failure the whole update set is still added to response.P60s, but
						// none of it is cached.
						response.P60s.AddRange(updatedP60s);
						response.Fail(insertResult.Messages);
					});
			}
			else
			{
				_logger.LogError("Failed to update P60s batch to service: {Messages}", string.Join(", ", updateP60sResult.Messages ?? new List<string>()));

				response.Fail(updateP60sResult.Messages);
			}
		}

		/// <summary>
		/// Records whose Id and PreviousId are both uncached get PreviousId as their Id before the
		/// put. The Ids are changed on the caller's objects, which are the same instances held in
		/// the response.
		/// </summary>
		async Task<IResult<P60sResultDto>> UpdateP60s(IList<OnlineP60> p60s, Guid tenantId, string token)
		{
			foreach (var p60 in p60s)
			{
				if (!IsInIdCache(p60))
				{
					// not in the id cache, so the updateable id is uncertain; try the previous id so the update can heal itself
					p60.Id = p60.PreviousId;
				}
			}

			return await _documentsServiceClientApi.PutP60sAsync(tenantId, p60s, token);
		}
	}
}
