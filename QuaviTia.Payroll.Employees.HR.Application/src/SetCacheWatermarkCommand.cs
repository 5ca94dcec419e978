using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Employees.HR.Application.Commands;
using QuaviTia.Payroll.Employees.HR.Application.Queries;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Represents a request to retrieve the cache watermark value.
    /// </summary>
    /// <remarks>This request can be used to fetch the current cache watermark, which indicates the most
    /// recent update or modification timestamp for cached data. The returned value can be used by client applications to
    /// determine if their cached data is up to date.</remarks>
    public class GetCacheWatermarkRequest : IRequest<GetCacheWatermarkResponse>
    {
    }

    /// <summary>
    ///  A request to set the cache watermark.
    /// </summary>
    public class SetCacheWatermarkRequest : IRequest<SetCacheWatermarkResponse>
    {
        /// <summary>
        /// Last updated date time.
        /// </summary>
        public DateTime? Watermark { get; set; }
    }

    /// <summary>
    /// Represents the response to a request for the current cache watermark.
    /// </summary>
    /// <remarks>This response is typically returned when querying the cache watermark, which indicates
    /// the last modification time of the cached data. The watermark can be used by clients to determine if their cached
    /// data is up to date.</remarks>
    public class GetCacheWatermarkResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets the stored cache watermark, if any.
        /// </summary>
        public DateTime? Watermark { get; set; }
    }

    /// <summary>
    /// Response from the use case.
    /// </summary>
    public class SetCacheWatermarkResponse : BaseResponse { }

    /// <summary>
    /// Handles requests to set the cache watermark.
    /// </summary>
    public class SetCacheWatermarkHandler :
        IRequestHandler<SetCacheWatermarkRequest, SetCacheWatermarkResponse>
    {
        private readonly IAddWatermarkToImportCacheCommand _command;

        /// <summary>
        /// Initializes a new handler.
        /// </summary>
        /// <param name="command">The use case command handler.</param>
        public SetCacheWatermarkHandler(IAddWatermarkToImportCacheCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Handles the request by calling the use case command.
        /// </summary>
        public async Task<SetCacheWatermarkResponse> Handle(SetCacheWatermarkRequest request, CancellationToken cancellationToken)
        {

            // The key must match the one the get handler reads, or the stored watermark will never
            // be found.
            var result = await _command.ExecuteAsync(
                new Watermark
                {
                    Key = "Employees",
                    Value = request.Watermark
                });

            // A false result is turned into a failed response instead of an exception, so callers
            // must check Succeeded.
            if (!result)
            {
                return BaseResponse.Fail<SetCacheWatermarkResponse>("Failed to save watermark to cache DB");
            }

            return new SetCacheWatermarkResponse
            {
                Succeeded = true
            };
        }
    }

    /// <summary>
    /// Handles requests to get the cache watermark.
    /// </summary>
    public class GetCacheWatermarkHandler :
        IRequestHandler<GetCacheWatermarkRequest, GetCacheWatermarkResponse>
    {
        private readonly IGetWatermarkQuery _query;

        /// <summary>
        /// Initializes a new handler.
        /// </summary>
        /// <param name="query">The use case query handler.</param>
        public GetCacheWatermarkHandler(IGetWatermarkQuery query)
        {
            _query = query;
        }

        /// <summary>
        /// Handles the request by calling the use case query.
        /// </summary>
        public async Task<GetCacheWatermarkResponse> Handle(GetCacheWatermarkRequest request, CancellationToken cancellationToken)
        {
            // Reads the same key the set handler writes; a null watermark means none has been
            // stored yet, which still counts as success.
            var watermark = await _query.ExecuteAsync("Employees");

            return new GetCacheWatermarkResponse
            {
                Succeeded = true,
                Watermark = watermark
            };
        }
    }
}
