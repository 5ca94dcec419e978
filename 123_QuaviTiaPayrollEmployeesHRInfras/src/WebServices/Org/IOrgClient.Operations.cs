using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    /// <summary>
    /// The operations of the service that this product calls (the service offers many more).
    /// </summary>
    public partial interface IOrgClient : IAtlasClient
    {
        Task<ClientResponse<Response>> V1BusinessesInvitationsUserPostAsync(V1CreateUserBusinessInviteRequestModel body, string x_Idempotency_Key, System.Guid businessId);

        Task<ClientResponse<Response>> V1BusinessesInvitationsUserPostAsync(V1CreateUserBusinessInviteRequestModel body, string x_Idempotency_Key, System.Guid businessId, CancellationToken cancellationToken);

        Task<ClientResponse> V1BusinessesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessResponseModel body, System.Guid businessId);

        Task<ClientResponse> V1BusinessesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessResponseModel body, System.Guid businessId, CancellationToken cancellationToken);

        Task<ClientResponse> V1AccountsUsersPatchAsync(V1UpdateAccountUserRequestModel body, string x_Idempotency_Key, System.Guid accountId, System.Guid userId);

        Task<ClientResponse> V1AccountsUsersPatchAsync(V1UpdateAccountUserRequestModel body, string x_Idempotency_Key, System.Guid accountId, System.Guid userId, CancellationToken cancellationToken);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous24>>> V1AccountsUsersRolesGetAsync(System.Nullable<int> page, System.Nullable<int> page_items, System.Nullable<System.Guid> businessId, System.Guid accountId, System.Guid userId);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous24>>> V1AccountsUsersRolesGetAsync(System.Nullable<int> page, System.Nullable<int> page_items, System.Nullable<System.Guid> businessId, System.Guid accountId, System.Guid userId, CancellationToken cancellationToken);

        Task<ClientResponse<V1GetBusinessInformationResponseModel>> V1BusinessesInformationAsync(System.Guid businessId);

        Task<ClientResponse<V1GetBusinessInformationResponseModel>> V1BusinessesInformationAsync(System.Guid businessId, CancellationToken cancellationToken);

        Task<ClientResponse> V1BusinessesAddressesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessAddressRequestModel body, System.Guid businessId, System.Guid businessAddressId);

        Task<ClientResponse> V1BusinessesAddressesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessAddressRequestModel body, System.Guid businessId, System.Guid businessAddressId, CancellationToken cancellationToken);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous18>>> V1AccountsUsersGetAsync(System.Nullable<bool> cloudConnectionManagement, System.Nullable<bool> subscriptionManagement, System.Nullable<bool> userManagement, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous18>>> V1AccountsUsersGetAsync(System.Nullable<bool> cloudConnectionManagement, System.Nullable<bool> subscriptionManagement, System.Nullable<bool> userManagement, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId, CancellationToken cancellationToken);

        Task<ClientResponse<V1GetUserRoleByIdResponseModel>> V1AccountsUsersRolesGetAsync(System.Guid accountId, System.Guid userId, System.Guid userRoleId);

        Task<ClientResponse<V1GetUserRoleByIdResponseModel>> V1AccountsUsersRolesGetAsync(System.Guid accountId, System.Guid userId, System.Guid userRoleId, CancellationToken cancellationToken);
    }
}
