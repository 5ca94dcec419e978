/*
 * A MediatR request, answered with a CreateHRUsersResponse, that carries the email addresses of HR
 * users to create, the company they belong to and the caller's authentication token.
 */
using MediatR;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CreateHRUsersRequest : IRequest<CreateHRUsersResponse>
    {
        public CreateHRUsersRequest(List<string> emailAddresses, string companyId, string token)
        {
            this.CompanyId = companyId;
            this.EmailAddresses = emailAddresses;
            this.AuthenticationToken = token;
        }

        public string CompanyId { get; }
        public List<string> EmailAddresses { get; }

        public string AuthenticationToken { get; }
    }
}
