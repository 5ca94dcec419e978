/*
 * Derives payroll dates from the company's process date. The response holds the process date
 * itself, the start and end of its tax year, and its tax month and week, all computed by
 * DateHelper. There is no try/catch, so errors from the query or from the date calculations reach
 * the caller.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetPayrollDatesHandler : IRequestHandler<GetPayrollDatesRequest, GetPayrollDatesResponse>
    {
        private readonly GetCompanyDetailsQuery _getCompanyDetailsQuery;

        public GetPayrollDatesHandler(GetCompanyDetailsQuery getCompanyDetailsQuery)
        {
            _getCompanyDetailsQuery = getCompanyDetailsQuery;
        }

        public async Task<GetPayrollDatesResponse> Handle(GetPayrollDatesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetPayrollDatesResponse();

            // ProcessDate is the only field used from the company details. Every other value is
            // derived from it, so a wrong process date shifts all of them.
            var processDate = _getCompanyDetailsQuery.Execute().ProcessDate;

            response.ProcessDate = processDate;
            response.StartOfTaxYear = DateHelper.GetStartOfTaxYear(processDate);
            response.EndOfTaxYear = DateHelper.GetEndOfTaxYear(processDate);
            response.TaxMonth = DateHelper.GetTaxMonth(processDate);
            response.TaxWeek = DateHelper.GetTaxWeek(processDate);
            response.Succeeded = true;

            return response;
        }
    }
}
