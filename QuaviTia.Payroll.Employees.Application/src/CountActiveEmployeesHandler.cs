/*
 * Counts employees with an active employment, measured from the start of the tax year that
 * contains the process date. The date comes from the request when it is set, otherwise from the
 * company details. Nothing is caught, so query failures reach the caller as exceptions.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Shared.Domain;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class CountActiveEmployeesHandler : IRequestHandler<CountActiveEmployeesRequest, CountActiveEmployeesResponse>
    {
        private readonly GetCompanyDetailsQuery getCompanyDetailsQuery;
        private readonly GetPersonCountQuery getPersonCountQuery;

        public CountActiveEmployeesHandler(GetCompanyDetailsQuery getCompanyDetailsQuery,
            GetPersonCountQuery getPersonCountQuery)
        {
            this.getCompanyDetailsQuery = getCompanyDetailsQuery;
            this.getPersonCountQuery = getPersonCountQuery;
        }
        /// <summary>
        /// Explicit interface implementation, so Handle can only be reached through the
        /// IRequestHandler interface, as MediatR calls it.
        /// </summary>
        async Task<CountActiveEmployeesResponse> IRequestHandler<CountActiveEmployeesRequest, CountActiveEmployeesResponse>.Handle(CountActiveEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new CountActiveEmployeesResponse();
            // A null request date falls back to the company's stored ProcessDate; a supplied date
            // wins even when the two differ.
            var processDate = request.ProcessDate ?? getCompanyDetailsQuery.Execute().ProcessDate;
            // The process date is turned into its tax-year start before filtering, so every date
            // in the same tax year gives the same count.
            var count = await getPersonCountQuery
                .WithActiveEmployment(DateHelper.GetStartOfTaxYear(processDate))
                .ExecuteAsync();

            // Set unconditionally; a failure before this point throws rather than returning
            // Succeeded false.
            response.Succeeded = true;
            response.EmployeeCount = count.Value;
            return response;
        }
    }
}
