/*
 * Command to create HR users for one company from a list of email addresses, with the
 * authentication token to use.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    public class CreateHRUsersRequest : IRequest<CreateHRUsersResponse>
    {
        public CreateHRUsersRequest(List<string> emailAddresses, string companyId, string token)
        {
            CompanyId = companyId;
            EmailAddresses = emailAddresses;
            AuthenticationToken = token;
        }

        public string CompanyId { get; }

        /// <summary>
        /// Kept as given; null or duplicate addresses are not checked here.
        /// </summary>
        public List<string> EmailAddresses { get; }

        public string AuthenticationToken { get; }
    }
}
