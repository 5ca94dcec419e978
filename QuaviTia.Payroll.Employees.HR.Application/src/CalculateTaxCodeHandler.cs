/*
 * Maps a starter checklist statement to an initial tax code and its basis, and returns it in a new
 * response. Statements A and B both reuse the caller's emergency code and differ only in whether
 * the basis is non-cumulative. Statement C fixes the code to "BR" on a cumulative basis. None, and
 * any value not listed, falls to "0T" on a non-cumulative basis.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CalculateTaxCodeHandler : IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>
    {
        public CalculateTaxCodeHandler()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so callers reach Handle only through IRequestHandler,
        /// as MediatR does. Nothing is awaited, so it completes synchronously.
        /// request.StarterChecklist must be non-null, or reading Statement throws.
        /// </summary>
        async Task<CalculateTaxCodeResponse> IRequestHandler<CalculateTaxCodeRequest, CalculateTaxCodeResponse>.Handle(CalculateTaxCodeRequest request, CancellationToken cancellationToken)
        {
            var response = new CalculateTaxCodeResponse();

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
                case Statements.C:
                    response.TaxCode = new InitialTaxCodeContext
                    {
                        TaxCode = "BR",
                        NonCumulativeBasis = false
                    };
                    break;
                case Statements.None:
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
