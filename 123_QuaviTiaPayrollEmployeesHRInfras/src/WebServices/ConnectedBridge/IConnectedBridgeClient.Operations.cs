using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge
{
    /// <summary>
    /// The operations of the service that this product calls (the service offers many more).
    /// </summary>
    public partial interface IConnectedBridgeClient : IAtlasClient
    {
        Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization);

        Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization, CancellationToken cancellationToken);
    }
}
