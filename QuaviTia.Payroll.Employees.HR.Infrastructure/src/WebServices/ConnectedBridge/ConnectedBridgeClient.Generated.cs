namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge
{
    using System = global::System;

    /// <summary>Connected Bridge</summary>
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial interface IConnectedBridgeClient
    {

#if ALL_GENERATED_MODELS
        /// <summary>
        /// Provision Account v2
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V2ProvisionAccountAsync(V2ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization);

        /// <summary>
        /// Provision Account v2
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V2ProvisionAccountAsync(V2ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Provision Account v3
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response3>> V3ProvisionAccountAsync(V3ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization);

        /// <summary>
        /// Provision Account v3
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response3>> V3ProvisionAccountAsync(V3ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization, System.Threading.CancellationToken cancellationToken);
#endif

        /// <summary>
        /// Provision Account v4
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization);

        /// <summary>
        /// Provision Account v4
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response4>> V4ProvisionAccountAsync(V4ProvisionAccountRequestModel body, string x_Idempotency_Key, string authorization, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        /// <summary>
        /// Provision Octave Account
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response5>> V1ProvisionOctaveAccountAsync(V1ProvisionOctaveAccountRequestModel body, string x_Idempotency_Key, string authorization);

        /// <summary>
        /// Provision Octave Account
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>Account provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response5>> V1ProvisionOctaveAccountAsync(V1ProvisionOctaveAccountRequestModel body, string x_Idempotency_Key, string authorization, System.Threading.CancellationToken cancellationToken);

        /// <returns>The owner of the account.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetAccountOwnerResponseModel>> V1AccountsOwnerAsync(string backOfficeSource, string backOfficeId);

        /// <returns>The owner of the account.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetAccountOwnerResponseModel>> V1AccountsOwnerAsync(string backOfficeSource, string backOfficeId, System.Threading.CancellationToken cancellationToken);

        /// <param name="businessId">The business resource id.</param>
        /// <returns>Users of the business.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1BusinessesUsersGetAsync(int? page, int? page_items, System.Guid businessId);

        /// <param name="businessId">The business resource id.</param>
        /// <returns>Users of the business.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1BusinessesUsersGetAsync(int? page, int? page_items, System.Guid businessId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Delete the user with this id.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="businessId">The business resource id</param>
        /// <param name="userId">The user resource id</param>
        /// <returns>User was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesUsersDeleteAsync(string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid userId);

        /// <summary>
        /// Delete the user with this id.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="businessId">The business resource id</param>
        /// <param name="userId">The user resource id</param>
        /// <returns>User was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesUsersDeleteAsync(string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the user with this id.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="businessId">The business resource id</param>
        /// <param name="userId">The user resource id</param>
        /// <returns>User was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesUsersPatchAsync(V1UpdateUserRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid userId);

        /// <summary>
        /// Updates the user with this id.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="businessId">The business resource id</param>
        /// <param name="userId">The user resource id</param>
        /// <returns>User was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesUsersPatchAsync(V1UpdateUserRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Delete a user from a product instance by unique identifier.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="accountId">The unique identifier of the account</param>
        /// <param name="productInstanceId">The unique identifier of the proiduct instance</param>
        /// <param name="userId">The unique identifier of the user</param>
        /// <returns>The user was successfully deleted.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1AccountsProductInstancesUsersDeleteAsync(string x_Idempotency_Key, string authorization, System.Guid accountId, System.Guid productInstanceId, System.Guid userId);

        /// <summary>
        /// Delete a user from a product instance by unique identifier.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="accountId">The unique identifier of the account</param>
        /// <param name="productInstanceId">The unique identifier of the proiduct instance</param>
        /// <param name="userId">The unique identifier of the user</param>
        /// <returns>The user was successfully deleted.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1AccountsProductInstancesUsersDeleteAsync(string x_Idempotency_Key, string authorization, System.Guid accountId, System.Guid productInstanceId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update a user in a product instance by unique identifier.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="accountId">The unique identifier of the account</param>
        /// <param name="productInstanceId">The unique identifier of the proiduct instance</param>
        /// <param name="userId">The unique identifier of the user</param>
        /// <returns>The user was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1AccountsProductInstancesUsersPatchAsync(V1UpdatingUserRequestModel body, string x_Idempotency_Key, string authorization, System.Guid accountId, System.Guid productInstanceId, System.Guid userId);

        /// <summary>
        /// Update a user in a product instance by unique identifier.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="accountId">The unique identifier of the account</param>
        /// <param name="productInstanceId">The unique identifier of the proiduct instance</param>
        /// <param name="userId">The unique identifier of the user</param>
        /// <returns>The user was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1AccountsProductInstancesUsersPatchAsync(V1UpdatingUserRequestModel body, string x_Idempotency_Key, string authorization, System.Guid accountId, System.Guid productInstanceId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <param name="product">The product to get product instances for</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="page">The page requested, old the value is 1</param>
        /// <param name="page_items">The number of items to request per page, default is 20</param>
        /// <param name="userId">The user resource id to get the product instances</param>
        /// <param name="businessId">The business to get product instances for</param>
        /// <returns>Product instances was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1UsersBusinessesProductInstancesAsync(string product, string authorization, int? page, int? page_items, System.Guid userId, System.Guid businessId);

        /// <param name="product">The product to get product instances for</param>
        /// <param name="authorization">Bearer token</param>
        /// <param name="page">The page requested, old the value is 1</param>
        /// <param name="page_items">The number of items to request per page, default is 20</param>
        /// <param name="userId">The user resource id to get the product instances</param>
        /// <param name="businessId">The business to get product instances for</param>
        /// <returns>Product instances was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1UsersBusinessesProductInstancesAsync(string product, string authorization, int? page, int? page_items, System.Guid userId, System.Guid businessId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetUserSettingsResponseModel>> V1UsersSettingGetAsync(string authorization, System.Guid userId, string key);

        System.Threading.Tasks.Task<ClientResponse<V1GetUserSettingsResponseModel>> V1UsersSettingGetAsync(string authorization, System.Guid userId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1UsersSettingPutAsync(V1ApplyUserSettingRequestModel body, string x_Idempotency_Key, string authorization, System.Guid userId, string key);

        System.Threading.Tasks.Task<ClientResponse> V1UsersSettingPutAsync(V1ApplyUserSettingRequestModel body, string x_Idempotency_Key, string authorization, System.Guid userId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessResponseModel>> V1BusinessesGetAsync(string authorization, System.Guid businessId);

        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessResponseModel>> V1BusinessesGetAsync(string authorization, System.Guid businessId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1BusinessesPatchAsync(V1UpdateBusinessRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId);

        System.Threading.Tasks.Task<ClientResponse> V1BusinessesPatchAsync(V1UpdateBusinessRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessSettingResponseModel>> V1BusinessesSettingGetAsync(string authorization, System.Guid businessId, string key);

        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessSettingResponseModel>> V1BusinessesSettingGetAsync(string authorization, System.Guid businessId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1BusinessesSettingPutAsync(V1ApplyBusinessSettingRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId, string key);

        System.Threading.Tasks.Task<ClientResponse> V1BusinessesSettingPutAsync(V1ApplyBusinessSettingRequestModel body, string x_Idempotency_Key, string authorization, System.Guid businessId, string key, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Provision User
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>User was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V1ProvisionUserAsync(V1ProvisionUserRequestModel body, string x_Idempotency_Key, string authorization);

        /// <summary>
        /// Provision User
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="authorization">Bearer token</param>
        /// <returns>User was provisioned successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V1ProvisionUserAsync(V1ProvisionUserRequestModel body, string x_Idempotency_Key, string authorization, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Invite Group Business v1
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="businessId">The business resource id</param>
        /// <returns>Invites were sent successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response7>> V1BusinessesInvitationsGroupAsync(V1CreateGroupBusinessInviteRequestModel body, System.Guid? userId, string x_Idempotency_Key, System.Guid businessId);

        /// <summary>
        /// Invite Group Business v1
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <param name="businessId">The business resource id</param>
        /// <returns>Invites were sent successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response7>> V1BusinessesInvitationsGroupAsync(V1CreateGroupBusinessInviteRequestModel body, System.Guid? userId, string x_Idempotency_Key, System.Guid businessId, System.Threading.CancellationToken cancellationToken);

        /// <param name="email">The user resource email to filter by.</param>
        /// <returns>Users was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1UsersAsync(string email, int? page, int? page_items, string authorization);

        /// <param name="email">The user resource email to filter by.</param>
        /// <returns>Users was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1UsersAsync(string email, int? page, int? page_items, string authorization, System.Threading.CancellationToken cancellationToken);

        /// <param name="name">The business resource name to filter by.</param>
        /// <param name="account_id">The account resource id to filter by.</param>
        /// <param name="userId">The user resource id to get the linked businesses for.</param>
        /// <returns>Users were successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous6>>> V1UsersBusinessesAsync(string name, System.Guid? account_id, int? page, int? page_items, string authorization, System.Guid userId);

        /// <param name="name">The business resource name to filter by.</param>
        /// <param name="account_id">The account resource id to filter by.</param>
        /// <param name="userId">The user resource id to get the linked businesses for.</param>
        /// <returns>Users were successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous6>>> V1UsersBusinessesAsync(string name, System.Guid? account_id, int? page, int? page_items, string authorization, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        /// <returns>The Business resource was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessIdsResponseModel>> V1BusinessesExternalSourceExternalIdAsync(string authorization, string externalSource, string externalId);

        /// <returns>The Business resource was successfully found.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetBusinessIdsResponseModel>> V1BusinessesExternalSourceExternalIdAsync(string authorization, string externalSource, string externalId, System.Threading.CancellationToken cancellationToken);

        /// <param name="businessId">Business ID</param>
        /// <param name="productInstanceId">Product Instance ID</param>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesProductInstancesAsync(string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid productInstanceId);

        /// <param name="businessId">Business ID</param>
        /// <param name="productInstanceId">Product Instance ID</param>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1BusinessesProductInstancesAsync(string x_Idempotency_Key, string authorization, System.Guid businessId, System.Guid productInstanceId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response9>> V1TenantsRolesPostAsync(string x_Idempotency_Key, System.Guid tenantId, V1CreateRoleRequestModel body);

        System.Threading.Tasks.Task<ClientResponse<Response9>> V1TenantsRolesPostAsync(string x_Idempotency_Key, System.Guid tenantId, V1CreateRoleRequestModel body, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantsRolesDeleteAsync(string x_Idempotency_Key, string roleName, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantsRolesDeleteAsync(string x_Idempotency_Key, string roleName, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous7>>> V1TenantsRolesPermissionsGetAsync(int? page, int? page_items, string roleName, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous7>>> V1TenantsRolesPermissionsGetAsync(int? page, int? page_items, string roleName, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantsRolesPermissionsPatchAsync(V1UpdateRolePermissionsRequestModel body, string x_Idempotency_Key, string roleName, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantsRolesPermissionsPatchAsync(V1UpdateRolePermissionsRequestModel body, string x_Idempotency_Key, string roleName, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        /// <returns>The customer engagement request was successfully created.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1NotificationsCeAsync(string requestType, string customerNumber, System.Guid requestId);

        /// <returns>The customer engagement request was successfully created.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1NotificationsCeAsync(string requestType, string customerNumber, System.Guid requestId, System.Threading.CancellationToken cancellationToken);
#endif
    }

}
