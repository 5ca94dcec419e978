/*
 * Runs the tax parameters query without a tax year end date and returns what it yields, or a
 * failed response carrying the exception's message.
 */
using System;
using MediatR;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Logic.UseCases.Legislation.Queries;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetAllTaxParametersHandler: IRequestHandler<GetAllTaxParametersRequest, GetAllTaxParametersResponse>
    {
        private readonly GetTaxParametersQuery _getTaxParametersQuery;

        public GetAllTaxParametersHandler(GetTaxParametersQuery getTaxParametersQuery)
        {
            _getTaxParametersQuery = getTaxParametersQuery;
        }

        public async Task<GetAllTaxParametersResponse> Handle(GetAllTaxParametersRequest request,
            CancellationToken cancellationToken)
        {
            var res = new GetAllTaxParametersResponse();
            try
            {
                // If the query throws, the assignment below is skipped, so TaxParameters keeps the
                // empty list set by the constructor.
                var taxParameters = await _getTaxParametersQuery.ExecuteAsync();
               

                res.TaxParameters = taxParameters;
                res.Succeeded = true;
            }
            catch (Exception e)
            {
                res.Succeeded = false;
                // Only the exception's own Message is recorded; messages from inner exceptions are
                // not added.
                res.Messages?.Add(e.Message);
            }

            return res;
        }
    }
}
