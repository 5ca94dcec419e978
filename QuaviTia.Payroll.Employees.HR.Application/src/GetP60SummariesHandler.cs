/*
 * Returns P60 summary details for one tax year, either for the employee references in the request
 * or for all employees when none are given. A null request and any exception both produce a failed
 * response. For exceptions, the inner exception's message is preferred when there is one.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetP60SummariesHandler : IRequestHandler<GetP60SummariesRequest, GetP60SummariesResponse>
    {
        private readonly IP60SummaryRepository _p60SummaryRepository;

        public GetP60SummariesHandler(IP60SummaryRepository p60SummaryRepository )
        {
            _p60SummaryRepository = p60SummaryRepository;
        }

        public async Task< GetP60SummariesResponse > Handle( GetP60SummariesRequest request, CancellationToken cancellationToken )
        {
            GetP60SummariesResponse response = new GetP60SummariesResponse();

            try
            {
                if (  request == null)
                {
                    response.Succeeded = false;
                    // The message is added only when the response already has a Messages list.
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                IList<P60SummaryDetails> p60s = null;

                // A null or empty reference list both fall through to GetAllAsync, so an empty
                // list means every employee, not none.
                if (request.EmployeeReferences != null && request.EmployeeReferences.Any() )
                {
                    // StartOfTaxYear is passed on both branches, so the results are always limited
                    // to that tax year.
                    p60s = (await _p60SummaryRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences, request.StartOfTaxYear)).ToList();
                }
                else
                {
                    p60s = (await _p60SummaryRepository.GetAllAsync(request.StartOfTaxYear)).ToList();
                }

                response.P60s = p60s;
                response.Succeeded = p60s != null;
            }
            catch (System.Exception e )
            {
                response.Succeeded = false;
                // When the repository wraps another error, the inner message is reported, giving
                // the underlying cause rather than the wrapper's text.
                response.Messages?.Add(e.InnerException?.Message ?? e.Message);
            }

            return response;
        }

    }
}
