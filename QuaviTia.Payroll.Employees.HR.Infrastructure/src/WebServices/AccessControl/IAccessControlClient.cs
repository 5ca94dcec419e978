namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.AccessControl
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial interface IAccessControlClient
    {
#if ALL_GENERATED_MODELS
        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<RecordCreated>> V1ProductsPostAsync(string x_Idempotency_Key, V1CreateProductRequestModel body);

        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<RecordCreated>> V1ProductsPostAsync(string x_Idempotency_Key, V1CreateProductRequestModel body, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1ProductsPermissionsGetAsync(int? page, int? page_items, string category, string tag, string orderby, bool? isVisible, bool? active, System.Guid? productId, string productCode);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1ProductsPermissionsGetAsync(int? page, int? page_items, string category, string tag, string orderby, bool? isVisible, bool? active, System.Guid? productId, string productCode, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsDeleteAsync(string x_Idempotency_Key, System.Guid productId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetProductByProductCodeResponseModel>> V1ProductsGetAsync(string productCodeBase64Encoded);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetProductByProductCodeResponseModel>> V1ProductsGetAsync(string productCodeBase64Encoded, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPoliciesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPoliciesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsRolesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsRolesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsRolesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsRolesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Returns paginated policies for the specified product. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{PolicyModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1ProductsPoliciesGetAsync(int? page, int? page_items, System.Guid productId);

        /// <returns>Returns paginated policies for the specified product. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{PolicyModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1ProductsPoliciesGetAsync(int? page, int? page_items, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1ProductsPermissionsGetAsync(int? page, int? page_items, string category, string tag, string orderby, string filter, bool? active, bool? isVisible, bool? isUsedInRoles, System.Guid productId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1ProductsPermissionsGetAsync(int? page, int? page_items, string category, string tag, string orderby, string filter, bool? active, bool? isVisible, bool? isUsedInRoles, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1ProductsPermissionsPostAsync(V1CreateProductPermissionRequestModel body, string x_Idempotency_Key, System.Guid productId);

        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1ProductsPermissionsPostAsync(V1CreateProductPermissionRequestModel body, string x_Idempotency_Key, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1ProductsPermissionsPutAsync(V1UpsertProductPermissionRequestModel body, string x_Idempotency_Key, System.Guid productId);

        /// <returns>New product was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1ProductsPermissionsPutAsync(V1UpsertProductPermissionRequestModel body, string x_Idempotency_Key, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetProductPermissionResponseModel>> V1ProductsPermissionsGetAsync(System.Guid productId, System.Guid permissionId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetProductPermissionResponseModel>> V1ProductsPermissionsGetAsync(System.Guid productId, System.Guid permissionId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsPoliciesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsPoliciesPostAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1ProductsPermissionsPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid productId, System.Guid permissionId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>New role was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Anonymous5>> V1PoliciesPostAsync(V1CreatePolicyRequestModel body, string x_Idempotency_Key);

        /// <returns>New role was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Anonymous5>> V1PoliciesPostAsync(V1CreatePolicyRequestModel body, string x_Idempotency_Key, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PoliciesDeleteAsync(string x_Idempotency_Key, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PoliciesDeleteAsync(string x_Idempotency_Key, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsManagementCheckAsync(System.Collections.Generic.IEnumerable<Anonymous> body, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsManagementCheckAsync(System.Collections.Generic.IEnumerable<Anonymous> body, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous6>>> V1PrincipalsGroupsAsync(int? page, int? page_items, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous6>>> V1PrincipalsGroupsAsync(int? page, int? page_items, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous7>>> V1PrincipalsPoliciesGetAsync(string resource, string action, int? page, int? page_items, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous7>>> V1PrincipalsPoliciesGetAsync(string resource, string action, int? page, int? page_items, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1AllocatePolicyToPrincipalResponseModel>> V1PrincipalsPoliciesPostAsync(object body, string x_Idempotency_Key, string principalId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1AllocatePolicyToPrincipalResponseModel>> V1PrincipalsPoliciesPostAsync(object body, string x_Idempotency_Key, string principalId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Returns all principal management roles and principal products. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{V2ProductManagementControlModel}"/></returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous10>>> V2PrincipalsProductsManagementControlsGetAsync(int? page, int? page_items, string principalId, System.Guid productId);

        /// <returns>Returns all principal management roles and principal products. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{V2ProductManagementControlModel}"/></returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous10>>> V2PrincipalsProductsManagementControlsGetAsync(int? page, int? page_items, string principalId, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsProductsManagementControlsPostAsync(V2CreateProductManagementControlRecordRequestModel body, string x_Idempotency_Key, string principalId, System.Guid productId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsProductsManagementControlsPostAsync(V2CreateProductManagementControlRecordRequestModel body, string x_Idempotency_Key, string principalId, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsProductsManagementControlsDeleteAsync(V2DeleteProductManagementControlRecordRequestModel body, string x_Idempotency_Key, string principalId, System.Guid productId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsProductsManagementControlsDeleteAsync(V2DeleteProductManagementControlRecordRequestModel body, string x_Idempotency_Key, string principalId, System.Guid productId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsPoliciesDeleteAsync(string x_Idempotency_Key, string principalId, System.Guid principalPolicyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsPoliciesDeleteAsync(string x_Idempotency_Key, string principalId, System.Guid principalPolicyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsRolesDeleteAsync(string x_Idempotency_Key, string principalId, System.Guid principalRoleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsRolesDeleteAsync(string x_Idempotency_Key, string principalId, System.Guid principalRoleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1AllocateRoleToPrincipalResponseModel>> V1PrincipalsRolesPostAsync(object body, string x_Idempotency_Key, string principalId, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1AllocateRoleToPrincipalResponseModel>> V1PrincipalsRolesPostAsync(object body, string x_Idempotency_Key, string principalId, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>New role was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1RolesPostAsync(string x_Idempotency_Key, V1CreateRoleRequestModel body);

        /// <returns>New role was successfully saved.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1RolesPostAsync(string x_Idempotency_Key, V1CreateRoleRequestModel body, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous11>>> V1RolesGetAsync(int? page, int? page_items, string owner, System.Guid? productid, string productcode, string tag, string orderby, bool? isVisible, bool? isDeprecated, bool? @public);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous11>>> V1RolesGetAsync(int? page, int? page_items, string owner, System.Guid? productid, string productcode, string tag, string orderby, bool? isVisible, bool? isDeprecated, bool? @public, System.Threading.CancellationToken cancellationToken);

        /// <returns>Role was successfully updated.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1RolesPutAsync(V1UpsertRoleRequestModel body, string x_Idempotency_Key);

        /// <returns>Role was successfully updated.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1RolesPutAsync(V1UpsertRoleRequestModel body, string x_Idempotency_Key, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesDeleteAsync(string x_Idempotency_Key, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesDeleteAsync(string x_Idempotency_Key, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V2GetRoleResponseModel>> V2RolesAsync(System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V2GetRoleResponseModel>> V2RolesAsync(System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous12>>> V1GroupsGetAsync(string owner, int? page, int? page_items);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous12>>> V1GroupsGetAsync(string owner, int? page, int? page_items, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1GroupsPostAsync(V1CreateGroupsRequestModel body, string x_Idempotency_Key);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1GroupsPostAsync(V1CreateGroupsRequestModel body, string x_Idempotency_Key, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetGroupResponseModel>> V1GroupsGetAsync(System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetGroupResponseModel>> V1GroupsGetAsync(System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsDeleteAsync(string x_Idempotency_Key, System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsDeleteAsync(string x_Idempotency_Key, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous13>>> V1GroupsPrincipalsGetAsync(int? page, int? page_items, System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous13>>> V1GroupsPrincipalsGetAsync(int? page, int? page_items, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsPostAsync(V1AddPrincipalToGroupRequestModel body, string x_Idempotency_Key, System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsPostAsync(V1AddPrincipalToGroupRequestModel body, string x_Idempotency_Key, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsDeleteAsync(string x_Idempotency_Key, System.Guid groupId, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsDeleteAsync(string x_Idempotency_Key, System.Guid groupId, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsPatchAsync(string x_Idempotency_Key, V1ChangePrincipalGroupSettingsResponseModel body, System.Guid groupId, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsPrincipalsPatchAsync(string x_Idempotency_Key, V1ChangePrincipalGroupSettingsResponseModel body, System.Guid groupId, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous14>>> V1GroupsRolesGetAsync(int? page, int? page_items, System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous14>>> V1GroupsRolesGetAsync(int? page, int? page_items, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V2GroupsRolesAsync(V2AddRolesToGroupRequestModel body, string x_Idempotency_Key, System.Guid groupId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V2GroupsRolesAsync(V2AddRolesToGroupRequestModel body, string x_Idempotency_Key, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsRolesDeleteAsync(string x_Idempotency_Key, System.Guid groupId, System.Guid groupRoleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1GroupsRolesDeleteAsync(string x_Idempotency_Key, System.Guid groupId, System.Guid groupRoleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1CreatePrincipalAliasResponseModel>> V1PrincipalAliasPostAsync(V1CreatePrincipalAliasRequestModel body, string x_Idempotency_Key);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1CreatePrincipalAliasResponseModel>> V1PrincipalAliasPostAsync(V1CreatePrincipalAliasRequestModel body, string x_Idempotency_Key, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous15>>> V1RolesPolicyCheckGetAsync(string resource, string action, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous15>>> V1RolesPolicyCheckGetAsync(string resource, string action, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous16>>> V1RolesPolicyCheckGetAsync(V1RolesContainPolicyRequestModel body);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous16>>> V1RolesPolicyCheckGetAsync(V1RolesContainPolicyRequestModel body, System.Threading.CancellationToken cancellationToken);

        /// <returns>Returns paginated policies for the specified role. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{PolicyModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1RolesPoliciesGetAsync(int? page, int? page_items, System.Guid roleId);

        /// <returns>Returns paginated policies for the specified role. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{PolicyModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous3>>> V1RolesPoliciesGetAsync(int? page, int? page_items, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPoliciesPostAsync(V1AddPolicyToRoleRequestModel body, string x_Idempotency_Key, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPoliciesPostAsync(V1AddPolicyToRoleRequestModel body, string x_Idempotency_Key, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Returns paginated permissions for the specified role. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{V2GetRolePermissionsResponseModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1RolesPermissionsGetAsync(int? page, int? page_items, string filter, string orderby, System.Guid roleId);

        /// <returns>Returns paginated permissions for the specified role. The response is a <see cref="Microsoft.AspNetCore.Mvc.OkObjectResult"/> containing an <see cref="IEnumerable{V2GetRolePermissionsResponseModel}"/>.</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous2>>> V1RolesPermissionsGetAsync(int? page, int? page_items, string filter, string orderby, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsPatchAsync(V1UpdateRolePermissionsRequestModel body, string x_Idempotency_Key, System.Guid roleId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsPatchAsync(V1UpdateRolePermissionsRequestModel body, string x_Idempotency_Key, System.Guid roleId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsPostAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid permissionId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsPostAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid permissionId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsDeleteAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid permissionId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPermissionsDeleteAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid permissionId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid policyId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1RolesPoliciesDeleteAsync(string x_Idempotency_Key, System.Guid roleId, System.Guid policyId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalAliasDeleteAsync(string x_Idempotency_Key, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalAliasDeleteAsync(string x_Idempotency_Key, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetPrincipalDataScopeResponseModel>> V1PrincipalsDataScopesOwnersGetAsync(string principalId, string scopeType, string owner);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<V1GetPrincipalDataScopeResponseModel>> V1PrincipalsDataScopesOwnersGetAsync(string principalId, string scopeType, string owner, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsDataScopesOwnersDeleteAsync(string x_Idempotency_Key, string principalId, string scopeType, string owner);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsDataScopesOwnersDeleteAsync(string x_Idempotency_Key, string principalId, string scopeType, string owner, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsDataScopesOwnersPutAsync(string x_Idempotency_Key, V1SetPrincipalDataScopeResponseModel body, string principalId, string scopeType, string owner);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsDataScopesOwnersPutAsync(string x_Idempotency_Key, V1SetPrincipalDataScopeResponseModel body, string principalId, string scopeType, string owner, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous19>>> V1PrincipalsRolesGetAsync(int? page, int? page_items, string orderby, string filter, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous19>>> V1PrincipalsRolesGetAsync(int? page, int? page_items, string orderby, string filter, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsPolicyCheckGetAsync(string resource, string action, string audience, string clientId, object context, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V2PrincipalsPolicyCheckGetAsync(string resource, string action, string audience, string clientId, object context, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous20>>> V2PrincipalsPolicyCheckPostAsync(V2BulkPrincipalPolicyCheckRequestModel body, string principalId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous20>>> V2PrincipalsPolicyCheckPostAsync(V2BulkPrincipalPolicyCheckRequestModel body, string principalId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsAudienceClientConsentPostAsync(string x_Idempotency_Key, V1AddPrincipalClientConsentRequestModel body, string principalId, string audience, string clientId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsAudienceClientConsentPostAsync(string x_Idempotency_Key, V1AddPrincipalClientConsentRequestModel body, string principalId, string audience, string clientId, System.Threading.CancellationToken cancellationToken);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsAudienceClientConsentDeleteAsync(string x_Idempotency_Key, V1RemovePrincipalClientConsentRequestModel body, string principalId, string audience, string clientId);

        /// <returns>Successful operation</returns>
        /// <exception cref="ClientResponseException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1PrincipalsAudienceClientConsentDeleteAsync(string x_Idempotency_Key, V1RemovePrincipalClientConsentRequestModel body, string principalId, string audience, string clientId, System.Threading.CancellationToken cancellationToken);
#endif
    }
}
