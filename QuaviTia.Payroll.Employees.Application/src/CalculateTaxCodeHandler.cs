/*
 * Chooses a new starter's initial tax code from the Statement on the starter checklist. A gives
 * the request's emergency code on a cumulative basis, and B gives the same code non-cumulatively.
 * C gives BR, and any other value gives 0T non-cumulatively. No service or stored data is
 * consulted, so the result depends only on the request.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System.Threading;
    using System.Threading.Tasks;
    using MediatR;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;

    public class CalculateTaxCodeHandler : IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>
    {
        /// <summary>
        /// Implemented explicitly, so Handle is reachable only through the IRequestHandler
        /// interface, as MediatR calls it, and not through a CalculateTaxCodeHandler variable. It
        /// has no await and completes synchronously.
        /// </summary>
        async Task<CalculateTaxCodeResponse> IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>.Handle(CalculateTaxCodeRequest request, CancellationToken cancellationToken)
        {
            // There is no try/catch, so a null StarterChecklist throws out of the handler instead
            // of producing a failed response.
            var response = new CalculateTaxCodeResponse();

            // A and B both use the emergency code given in the request; they differ only in
            // NonCumulativeBasis.
            switch (request.StarterChecklist.Statement)
            {
                case Statements.A:
                    response.TaxCode = new InitialTaxCodeContext
                    {
                        TaxCode = request.EmergencyTaxCode,
                        NonCumulativeBasis = false
                    };
                    break;
                case Statements.B:
                    response.TaxCode = new InitialTaxCodeContext
                    {
                        TaxCode = request.EmergencyTaxCode,
                        NonCumulativeBasis = true
                    };
                    break;
                // Statement C gives BR on a cumulative basis, whatever emergency code was passed.
                case Statements.C:
                    response.TaxCode = new InitialTaxCodeContext
                    {
                        TaxCode = "BR",
                        NonCumulativeBasis = false
                    };
                    break;
                // Any statement value other than A, B or C ignores EmergencyTaxCode altogether.
                default:
                    response.TaxCode = new InitialTaxCodeContext
                    {
                        TaxCode = "0T",
                        NonCumulativeBasis = true
                    };
                    break;
            }

            return response;
        }
    }
}
