/*
 * Fetches P60 upload data for a tax year and a set of employee references from the P60 repository.
 * Handle first rejects a null request and an EndOfTaxYear outside 1900 to 2100, logging a warning
 * and returning a failed response. Only then does it query the repository, copy the results into a
 * list and mark success. Repository exceptions become a failed response carrying the inner
 * exception's message when there is one.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetP60UploadDataHandler : IRequestHandler<GetP60UploadDataRequest, GetP60UploadDataResponse>
    {
        private readonly IP60Repository _p60sRepository;
        private readonly ILogger _logger;

        public GetP60UploadDataHandler(IP60Repository p60sRepository, ISessionSettings sessionSettings, ILogger logger )
        {
            _p60sRepository = p60sRepository;
            _logger = logger ?? throw new System.ArgumentNullException(nameof(logger));
        }

        public async Task< GetP60UploadDataResponse > Handle(GetP60UploadDataRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("GetP60UploadDataHandler: Request must not be null.");
                return BaseResponse.Fail<GetP60UploadDataResponse>(
                    "Request must not be null.");
            }

            // Both bounds are inclusive: 1900 and 2100 pass, while 1899 or 2101 are rejected
            // before any repository call.
            if (request.EndOfTaxYear < 1900 || request.EndOfTaxYear > 2100)
            {
                _logger.LogWarning("GetP60UploadDataHandler: Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
                return BaseResponse.Fail<GetP60UploadDataResponse>(
            "Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
            }

            var response = new GetP60UploadDataResponse();
            try
            {
                // All four request values are forwarded unchanged in this order. Unlike the
                // summaries handler, a null or empty reference list is not swapped for an
                // all-employees query here.
                var p60s = await _p60sRepository.GetByEmployeeReferencesAsync(
                    request.EndOfTaxYear,
                    request.UserReference,
                    request.SuppressNotifications,
                    request.EmployeeReferences);

                response.P60s = p60s.ToList();
                // Succeeded is set only after the repository call and the list copy both complete
                // without throwing.
                response.Succeeded = true;
            }
            catch (System.Exception e )
            {
                response.Succeeded = false;
                // The message is recorded only when the response already has a Messages list, and
                // the inner exception's text is used first.
                response.Messages?.Add(e.InnerException?.Message ?? e.Message );
            }

            return response;
        }
    }
}
