/*
 * A request that carries an authentication token, which must not be null, answered by
 * GetAndCacheLeaversFromServiceResponse.
 */
using MediatR;
using System;
using QuaviTia.Services.WebServices.Interfaces.Dto;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetAndCacheLeaversFromServiceRequest : IRequest<GetAndCacheLeaversFromServiceResponse>
    {
        public string AuthenticationToken { get; }

        public GetAndCacheLeaversFromServiceRequest(string authenticationToken)
        {
            // Null throws ArgumentNullException at construction; an empty string is accepted.
            AuthenticationToken = authenticationToken ?? throw new ArgumentNullException(nameof(authenticationToken), "Authentication token cannot be null.");
        }
    }
}
