/*
 * Immutable request naming the company and the authentication token to fetch starters for. Both
 * values must be supplied at construction.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System;
    using MediatR;
    using QuaviTia.Payroll.Application.Common;

    public class GetStartersFromServiceRequest : IRequest<GetStartersFromServiceResponse>
    {
        public string AuthenticationToken { get; }

        public string CompanyId { get; }

        public GetStartersFromServiceRequest(string companyId, string authenticationToken)
        {
            // Only null is rejected; an empty string is accepted.
            CompanyId = companyId ?? throw new ArgumentNullException(nameof(companyId), "Company ID cannot be null.");
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");
        }
    }
}
