/*
 * Exposes the account provisioning call. Both overloads end in one POST to v4/provision/account
 * through AtlasClient.SendAsync, with the request model as the JSON body and the answer read as
 * Response4. The overload without a token passes CancellationToken.None.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge
{
    /// <summary>
    /// Calls the service's operations at BaseUrl (see AtlasClient).
    /// </summary>
    public partial class ConnectedBridgeClient : AtlasClient, IConnectedBridgeClient
    {
        public ConnectedBridgeClient(ILogger logger, SageHttpClient httpClient)
            : base(logger, httpClient)
        {
        }

        public virtual Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization)
        {
            return V4ProvisionAccountAsync(body, x_Idempotency_Key, authorization, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization, CancellationToken cancellationToken)
        {
            // The idempotency key and authorization go out as headers, and the authorization
            // replaces the one built from the stored token; a null for either throws
            // ArgumentNullException before the request is sent.
            return SendAsync<Response4>("POST", BuildPath("v4/provision/account"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key }, { "Authorization", authorization } }, body, cancellationToken);
        }
    }
}
