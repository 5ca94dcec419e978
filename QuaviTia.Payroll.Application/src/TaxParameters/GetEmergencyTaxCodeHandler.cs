/*
 * Finds the emergency tax code that applies on a process date. It loads the tax parameters for the
 * tax year with the given end date, then picks the entry in force on that date.
 */
using System;
using System.Linq;
using MediatR;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Legislation.Queries;

namespace QuaviTia.Payroll.Application.TaxParameters
{
    public class GetEmergencyTaxCodeHandler : IRequestHandler<GetEmergencyTaxCodeRequest,
        GetEmergencyTaxCodeResponse>
    {
        private readonly GetTaxParametersQuery _getTaxParametersQuery;

        public GetEmergencyTaxCodeHandler(GetTaxParametersQuery getTaxParametersQuery)
        {
            _getTaxParametersQuery = getTaxParametersQuery;
        }

        public async Task<GetEmergencyTaxCodeResponse> Handle(GetEmergencyTaxCodeRequest request,
            CancellationToken cancellationToken)
        {
            var response = new GetEmergencyTaxCodeResponse();
            try
            {
                var taxParameters =
                    await _getTaxParametersQuery.WithTaxYearEndDate(request.EndOfTaxYear).ExecuteAsync();
                // When the query returns null or no entries, nothing is set: Succeeded stays at
                // its default of false with no messages, and EmergencyTaxCode stays null.
                if (taxParameters != null && taxParameters.Any())
                {
                    response.Succeeded = true;
                    // A single entry for the year is used whatever its ValidFrom, without
                    // comparing it to ProcessDate.
                    if (taxParameters.Count == 1)
                    {
                        response.EmergencyTaxCode = taxParameters.First().EmergencyTaxCode;
                    }
                    else
                    {
                        // With several entries, the latest ValidFrom on or before ProcessDate
                        // wins, and ties go to the first such entry in list order. For entries
                        // from day 10 and day 100, process day 50 gives day 10 and process day 120
                        // gives day 100.
                        var validFrom = taxParameters.Where(tp => tp.ValidFrom <= request.ProcessDate)
                            .Max(tp => tp.ValidFrom);

                        response.EmergencyTaxCode =
                            taxParameters.FirstOrDefault(tp => tp.ValidFrom == validFrom)?.EmergencyTaxCode;
                    }
                }
            }
            catch (Exception ex)
            {
                // Succeeded was already set to true before the selection, so it is reset here when
                // the selection throws.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
                return response;
            }

            return response;
        }
    }
}
