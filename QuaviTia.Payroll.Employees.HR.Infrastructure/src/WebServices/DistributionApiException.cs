using System;
using System.Collections.Generic;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// The service accepted the request but is still distributing it (202 with Retry-After): the
    /// call is to be made again after the seconds the header gives.
    /// </summary>
    public class DistributionApiException : ApiException<ClientResponse>
    {
        public DistributionApiException(string message, int statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, ClientResponse result, Exception innerException)
            : base(message, statusCode, response, headers, result, innerException)
        {
        }
    }
}
