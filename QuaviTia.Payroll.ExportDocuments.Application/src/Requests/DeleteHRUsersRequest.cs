/*
 * Command to delete HR users of one company, identified by email address, carrying the
 * authentication token for the call.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    public class DeleteHRUsersRequest : IRequest<DeleteHRUsersResponse>
    {
        public DeleteHRUsersRequest(List<string> emailAddresses, string companyId, string token)
        {
            CompanyId = companyId;
            EmailAddresses = emailAddresses;
            AuthenticationToken = token;
        }

        public string CompanyId { get;  }

        public string AuthenticationToken { get; }

        /// <summary>
        /// Stored as passed; no null, empty or duplicate check happens here.
        /// </summary>
        public List<string> EmailAddresses { get; }
    }
}
