/*
 * Answers a MediatR query for P60 summaries of one tax year by reading them from the P60 summary
 * repository. It reports the outcome through the response's Succeeded flag and Messages rather
 * than by throwing.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application
{
    #region

    using MediatR;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Domain.Interfaces;

    #endregion

    public class GetP60SummariesHandler : IRequestHandler<GetP60SummariesRequest, GetP60SummariesResponse>
    {
        private readonly IP60SummaryRepository _p60SummaryRepository;
        public GetP60SummariesHandler(IP60SummaryRepository p60SummaryRepository)
        {
            _p60SummaryRepository = p60SummaryRepository;
        }

        public async Task<GetP60SummariesResponse> Handle(GetP60SummariesRequest request, CancellationToken cancellationToken)
        {
            GetP60SummariesResponse response = new GetP60SummariesResponse();

            if (request == null)
            {
                response.Succeeded = false;
                response.Messages?.Add("Request is null or Reference is invalid");
                return response;
            }

            try
            {

                // A null or empty reference list means no filter, so every summary for
                // StartOfTaxYear is read. Otherwise only the listed employees' summaries are read.
                var p60s = request.EmployeeReferences != null && request.EmployeeReferences.Any() ? 
                    (await _p60SummaryRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences, request.StartOfTaxYear)).ToList() : 
                    (await _p60SummaryRepository.GetAllAsync(request.StartOfTaxYear)).ToList();

                response.P60s = p60s;
                response.Succeeded = p60s != null;
            }
            catch (System.Exception e)
            {
                response.Succeeded = false;
                // Any repository failure lands here. The inner exception's message is preferred
                // when there is one, and the text is dropped if Messages is null.
                response.Messages?.Add(e.InnerException?.Message ?? e.Message);
            }
            
            return response;
        }
    }
}
