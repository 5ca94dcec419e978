/*
 * Sends the organisation service's account and business calls and returns their results wrapped in
 * ClientResponse. Each operation is a pair of overloads. The shorter one passes
 * CancellationToken.None to the longer one, which builds the path from fixed segments and from ids
 * turned to text by ConvertToString. It then hands the HTTP method, path, query dictionary,
 * headers and body to the shared SendAsync. The POST and PATCH calls send the caller's idempotency
 * key as the X-Idempotency-Key header along with a body model, while the GET calls send no headers
 * or body.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    /// <summary>
    /// Calls the service's operations at BaseUrl (see AtlasClient).
    /// </summary>
    public partial class OrgClient : AtlasClient, IOrgClient
    {
        /// <summary>
        /// The logger and SageHttpClient go straight to AtlasClient, and this part of the class
        /// stores nothing else.
        /// </summary>
        public OrgClient(ILogger logger, SageHttpClient httpClient)
            : base(logger, httpClient)
        {
        }

        /// <summary>
        /// The overloads without a token forward CancellationToken.None, so a call made through
        /// them cannot be cancelled by the caller once it is sent.
        /// </summary>
        public virtual Task<ClientResponse<Response>> V1BusinessesInvitationsUserPostAsync(V1CreateUserBusinessInviteRequestModel body, string x_Idempotency_Key, System.Guid businessId)
        {
            return V1BusinessesInvitationsUserPostAsync(body, x_Idempotency_Key, businessId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Response>> V1BusinessesInvitationsUserPostAsync(V1CreateUserBusinessInviteRequestModel body, string x_Idempotency_Key, System.Guid businessId, CancellationToken cancellationToken)
        {
            // The path segments go in order: "v1/businesses/", the business id, then
            // "/invitations/user". The query argument is null and the header dictionary carries
            // only the idempotency key, so a null key still adds the header entry with a null
            // value. The reply body is read as Response.
            return SendAsync<Response>("POST", BuildPath("v1/businesses/", ConvertToString(businessId), "/invitations/user"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1BusinessesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessResponseModel body, System.Guid businessId)
        {
            return V1BusinessesPatchAsync(x_Idempotency_Key, body, businessId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1BusinessesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessResponseModel body, System.Guid businessId, CancellationToken cancellationToken)
        {
            // Unlike the invite, this PATCH uses the untyped SendAsync, so no reply body type is
            // given. The body model goes as the caller built it.
            return SendAsync("PATCH", BuildPath("v1/businesses/", ConvertToString(businessId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1AccountsUsersPatchAsync(V1UpdateAccountUserRequestModel body, string x_Idempotency_Key, System.Guid accountId, System.Guid userId)
        {
            return V1AccountsUsersPatchAsync(body, x_Idempotency_Key, accountId, userId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1AccountsUsersPatchAsync(V1UpdateAccountUserRequestModel body, string x_Idempotency_Key, System.Guid accountId, System.Guid userId, CancellationToken cancellationToken)
        {
            // Both ids go into the path with the account first: "v1/accounts/", accountId,
            // "/users/", then userId. The role lists in the body say which roles to add and which
            // to remove.
            return SendAsync("PATCH", BuildPath("v1/accounts/", ConvertToString(accountId), "/users/", ConvertToString(userId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous24>>> V1AccountsUsersRolesGetAsync(System.Nullable<int> page, System.Nullable<int> page_items, System.Nullable<System.Guid> businessId, System.Guid accountId, System.Guid userId)
        {
            return V1AccountsUsersRolesGetAsync(page, page_items, businessId, accountId, userId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous24>>> V1AccountsUsersRolesGetAsync(System.Nullable<int> page, System.Nullable<int> page_items, System.Nullable<System.Guid> businessId, System.Guid accountId, System.Guid userId, CancellationToken cancellationToken)
        {
            // All three query keys are always put in the dictionary, even when page, page_items or
            // businessId is null. How a null value is sent is decided in SendAsync.
            return SendAsync<System.Collections.Generic.ICollection<Anonymous24>>("GET", BuildPath("v1/accounts/", ConvertToString(accountId), "/users/", ConvertToString(userId), "/roles"), new Dictionary<string, object> { { "page", page }, { "page_items", page_items }, { "businessId", businessId } }, null, null, cancellationToken);
        }

        public virtual Task<ClientResponse<V1GetBusinessInformationResponseModel>> V1BusinessesInformationAsync(System.Guid businessId)
        {
            return V1BusinessesInformationAsync(businessId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<V1GetBusinessInformationResponseModel>> V1BusinessesInformationAsync(System.Guid businessId, CancellationToken cancellationToken)
        {
            // This is a plain read with no query, headers or body, and the reply is the nested
            // business, owner and product instance model.
            return SendAsync<V1GetBusinessInformationResponseModel>("GET", BuildPath("v1/businesses/", ConvertToString(businessId), "/information"), null, null, null, cancellationToken);
        }

        public virtual Task<ClientResponse> V1BusinessesAddressesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessAddressRequestModel body, System.Guid businessId, System.Guid businessAddressId)
        {
            return V1BusinessesAddressesPatchAsync(x_Idempotency_Key, body, businessId, businessAddressId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1BusinessesAddressesPatchAsync(string x_Idempotency_Key, V1UpdateBusinessAddressRequestModel body, System.Guid businessId, System.Guid businessAddressId, CancellationToken cancellationToken)
        {
            // The path names the business first and then the address to change.
            return SendAsync("PATCH", BuildPath("v1/businesses/", ConvertToString(businessId), "/addresses/", ConvertToString(businessAddressId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous18>>> V1AccountsUsersGetAsync(System.Nullable<bool> cloudConnectionManagement, System.Nullable<bool> subscriptionManagement, System.Nullable<bool> userManagement, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId)
        {
            return V1AccountsUsersGetAsync(cloudConnectionManagement, subscriptionManagement, userManagement, page, page_items, accountId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous18>>> V1AccountsUsersGetAsync(System.Nullable<bool> cloudConnectionManagement, System.Nullable<bool> subscriptionManagement, System.Nullable<bool> userManagement, System.Nullable<int> page, System.Nullable<int> page_items, System.Guid accountId, CancellationToken cancellationToken)
        {
            // The three bool filters and the two paging values all go as query entries under their
            // own names, null values included.
            return SendAsync<System.Collections.Generic.ICollection<Anonymous18>>("GET", BuildPath("v1/accounts/", ConvertToString(accountId), "/users"), new Dictionary<string, object> { { "cloudConnectionManagement", cloudConnectionManagement }, { "subscriptionManagement", subscriptionManagement }, { "userManagement", userManagement }, { "page", page }, { "page_items", page_items } }, null, null, cancellationToken);
        }

        /// <summary>
        /// This has the same name as the role list read and is told apart by its parameters: three
        /// Guids and no paging. It gives one role by its id rather than a collection.
        /// </summary>
        public virtual Task<ClientResponse<V1GetUserRoleByIdResponseModel>> V1AccountsUsersRolesGetAsync(System.Guid accountId, System.Guid userId, System.Guid userRoleId)
        {
            return V1AccountsUsersRolesGetAsync(accountId, userId, userRoleId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<V1GetUserRoleByIdResponseModel>> V1AccountsUsersRolesGetAsync(System.Guid accountId, System.Guid userId, System.Guid userRoleId, CancellationToken cancellationToken)
        {
            // The path ends with "/roles/" and the role id, one segment deeper than the list read.
            return SendAsync<V1GetUserRoleByIdResponseModel>("GET", BuildPath("v1/accounts/", ConvertToString(accountId), "/users/", ConvertToString(userId), "/roles/", ConvertToString(userRoleId)), null, null, null, cancellationToken);
        }
    }
}
