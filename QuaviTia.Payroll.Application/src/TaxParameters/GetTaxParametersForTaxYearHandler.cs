/*
 * Loads the tax parameters for the tax year ending on the request's EndOfTaxYear and returns them,
 * or a failed response carrying the exception's message.
 */
using System;
using MediatR;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Logic.UseCases.Legislation.Queries;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetTaxParametersForTaxYearHandler : IRequestHandler<GetTaxParametersForTaxYearRequest,
        GetTaxParametersForTaxYearResponse>
    {
        private readonly GetTaxParametersQuery _getTaxParametersQuery;

        public GetTaxParametersForTaxYearHandler(GetTaxParametersQuery getTaxParametersQuery)
        {
            _getTaxParametersQuery = getTaxParametersQuery;
        }

        public async Task<GetTaxParametersForTaxYearResponse> Handle(GetTaxParametersForTaxYearRequest request,
            CancellationToken cancellationToken)
        {
            var res = new GetTaxParametersForTaxYearResponse();
            try
            {
                // The query is narrowed with WithTaxYearEndDate before it runs; every entry it
                // yields is returned without further filtering.
                var taxParameters = await _getTaxParametersQuery.WithTaxYearEndDate(request.EndOfTaxYear).ExecuteAsync();

                res.TaxParameters = taxParameters;
                res.Succeeded = true;
            }
            catch (Exception e)
            {
                res.Succeeded = false;
                // Only the exception's own Message is kept, and TaxParameters keeps the empty list
                // set by the constructor.
                res.Messages?.Add(e.Message);
            }

            return res;
        }
    }
}
