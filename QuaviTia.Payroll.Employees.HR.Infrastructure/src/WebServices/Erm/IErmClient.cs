namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IErmClient : IAtlasClient
    {
#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous54>>> V2TenantClientsGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous54>>> V2TenantClientsGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2CreateClientResponseModel>> V2TenantClientsPostAsync(string x_Idempotency_Key, V2CreateClientRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<V2CreateClientResponseModel>> V2TenantClientsPostAsync(string x_Idempotency_Key, V2CreateClientRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientByIdResponseModel>> V2TenantClientsGetAsync(string expand, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientByIdResponseModel>> V2TenantClientsGetAsync(string expand, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous55>> V2TenantClientsPatchAsync(V1UpdateClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous55>> V2TenantClientsPatchAsync(V1UpdateClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous56>>> V1TenantLegislationsSubTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string legislationId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous56>>> V1TenantLegislationsSubTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string legislationId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous57>>> V1TenantLegislationsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous57>>> V1TenantLegislationsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous58>>> V1TenantLocalesAsync(int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous58>>> V1TenantLocalesAsync(int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous59>>> V1TenantSubTypesAddressTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous59>>> V1TenantSubTypesAddressTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous60>>> V1TenantSubTypesCompanyStatusAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous60>>> V1TenantSubTypesCompanyStatusAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous61>>> V1TenantSubTypesCompanyStatusTradingStatusAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, string companyStatusId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous61>>> V1TenantSubTypesCompanyStatusTradingStatusAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, string companyStatusId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous62>>> V1TenantSubTypesRegistrationNumberTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous62>>> V1TenantSubTypesRegistrationNumberTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous63>>> V1TenantSubTypesEmailTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous63>>> V1TenantSubTypesEmailTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous64>>> V1TenantSubTypesPhoneNumberTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous64>>> V1TenantSubTypesPhoneNumberTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, string subTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V2TenantClientsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V2TenantClientsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V2TenantClientsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V2TenantClientsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsAssignAsync(string x_Idempotency_Key, V1AssignAnArrayOfDimensionTagIdsRequestModel body, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsAssignAsync(string x_Idempotency_Key, V1AssignAnArrayOfDimensionTagIdsRequestModel body, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsUnassignAsync(string x_Idempotency_Key, V1UnassignAnArrayOfDimensionTagIdsRequestModel body, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsUnassignAsync(string x_Idempotency_Key, V1UnassignAnArrayOfDimensionTagIdsRequestModel body, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V2TenantClientsNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V2TenantClientsNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response>> V2TenantClientsNotesPostAsync(string x_Idempotency_Key, V1CreateNoteRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Response>> V2TenantClientsNotesPostAsync(string x_Idempotency_Key, V1CreateNoteRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetNoteByIdResponseModel>> V2TenantClientsNotesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<V1GetNoteByIdResponseModel>> V2TenantClientsNotesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V2TenantClientsNotesPutAsync(V1UpdateNoteRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V2TenantClientsNotesPutAsync(V1UpdateNoteRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V2TenantClientsEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V2TenantClientsEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<RecordCreated>> V2TenantClientsEmailAddressesPostAsync(string x_Idempotency_Key, V1CreateEmailAddressForAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<RecordCreated>> V2TenantClientsEmailAddressesPostAsync(string x_Idempotency_Key, V1CreateEmailAddressForAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientEmailAddressResponseModel>> V2TenantClientsEmailAddressesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientEmailAddressResponseModel>> V2TenantClientsEmailAddressesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V2TenantClientsEmailAddressesPatchAsync(V1UpdateEmailAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V2TenantClientsEmailAddressesPatchAsync(V1UpdateEmailAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V2TenantClientsAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V2TenantClientsAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsAddressesPostAsync(string x_Idempotency_Key, V2CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsAddressesPostAsync(string x_Idempotency_Key, V2CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientAddressResponseModel>> V2TenantClientsAddressesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientAddressResponseModel>> V2TenantClientsAddressesGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V2TenantClientsAddressesPatchAsync(V2UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V2TenantClientsAddressesPatchAsync(V2UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V2TenantClientsPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V2TenantClientsPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsPhoneNumbersPostAsync(string x_Idempotency_Key, V1CreatePhoneNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsPhoneNumbersPostAsync(string x_Idempotency_Key, V1CreatePhoneNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientPhoneNumberResponseModel>> V2TenantClientsPhoneNumbersGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientPhoneNumberResponseModel>> V2TenantClientsPhoneNumbersGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V2TenantClientsPhoneNumbersPatchAsync(V1UpdatePhoneNumberForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V2TenantClientsPhoneNumbersPatchAsync(V1UpdatePhoneNumberForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous76>>> V2TenantClientsRelationshipsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous76>>> V2TenantClientsRelationshipsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsRelationshipsPostAsync(string x_Idempotency_Key, V2CreateClientRelationshipRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsRelationshipsPostAsync(string x_Idempotency_Key, V2CreateClientRelationshipRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRelationshipsPutAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous> body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRelationshipsPutAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous> body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientRelationshipResponseModel>> V2TenantClientsRelationshipsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid relationshipId);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientRelationshipResponseModel>> V2TenantClientsRelationshipsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid relationshipId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRelationshipsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid relationshipId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRelationshipsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid relationshipId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V2TenantClientsBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V2TenantClientsBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsBankAccountsPostAsync(string x_Idempotency_Key, V1CreateBankAccountRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsBankAccountsPostAsync(string x_Idempotency_Key, V1CreateBankAccountRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetBankAccountsResponseModel>> V2TenantClientsBankAccountsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<V1GetBankAccountsResponseModel>> V2TenantClientsBankAccountsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V2TenantClientsBankAccountsPatchAsync(V1UpdateBankAccountRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V2TenantClientsBankAccountsPatchAsync(V1UpdateBankAccountRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous81>>> V2TenantClientsRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous81>>> V2TenantClientsRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsRegistrationNumbersPostAsync(string x_Idempotency_Key, V2CreateRegistrationNumberAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsRegistrationNumbersPostAsync(string x_Idempotency_Key, V2CreateRegistrationNumberAnEntityRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientRegistrationNumberResponseModel>> V2TenantClientsRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientRegistrationNumberResponseModel>> V2TenantClientsRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous83>> V2TenantClientsRegistrationNumbersPatchAsync(V1UpdateRegistrationNumberForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous83>> V2TenantClientsRegistrationNumbersPatchAsync(V1UpdateRegistrationNumberForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRegistrationNumbersVerifiedAsync(V2VerifyRegistrationNumberRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsRegistrationNumbersVerifiedAsync(V2VerifyRegistrationNumberRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsMoveFolderAsync(string x_Idempotency_Key, V2ChangeClientFolderRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsMoveFolderAsync(string x_Idempotency_Key, V2ChangeClientFolderRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsChangeSubtypeAsync(string x_Idempotency_Key, V2ChangeClientSubTypeRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsChangeSubtypeAsync(string x_Idempotency_Key, V2ChangeClientSubTypeRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAuthorityDelegatedAsync(string x_Idempotency_Key, V2SetClientAuthorityDelegatedStatusRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAuthorityDelegatedAsync(string x_Idempotency_Key, V2SetClientAuthorityDelegatedStatusRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2ConvertProspectToClientResponseModel>> V2TenantClientsConvertProspectToClientAsync(string x_Idempotency_Key, V2ConvertProspectToClientRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<V2ConvertProspectToClientResponseModel>> V2TenantClientsConvertProspectToClientAsync(string x_Idempotency_Key, V2ConvertProspectToClientRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsProductConnectionsPostAsync(string x_Idempotency_Key, V2CreateClientProductConnectionRequestModel body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantClientsProductConnectionsPostAsync(string x_Idempotency_Key, V2CreateClientProductConnectionRequestModel body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous85>>> V2TenantClientsProductConnectionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous85>>> V2TenantClientsProductConnectionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsProductConnectionsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string productCode);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsProductConnectionsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string productCode, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsProductConnectionsPutAsync(V2PutClientsProductConnectionCounterRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string productCode, string key);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsProductConnectionsPutAsync(V2PutClientsProductConnectionCounterRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string productCode, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous86>>> V2TenantClientsProductConnectionsCountersAsync(int? page, int? page_items, System.DateTimeOffset fromDate, System.DateTimeOffset toDate, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous86>>> V2TenantClientsProductConnectionsCountersAsync(int? page, int? page_items, System.DateTimeOffset fromDate, System.DateTimeOffset toDate, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous87>>> V2TenantClientsProductConnectionsSummaryAsync(int? page, int? page_items, System.DateTimeOffset fromDate, System.DateTimeOffset toDate, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous87>>> V2TenantClientsProductConnectionsSummaryAsync(int? page, int? page_items, System.DateTimeOffset fromDate, System.DateTimeOffset toDate, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsKeyDatesPutAsync(System.Collections.Generic.IEnumerable<Anonymous2> body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsKeyDatesPutAsync(System.Collections.Generic.IEnumerable<Anonymous2> body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous88>>> V2TenantClientsKeyDatesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous88>>> V2TenantClientsKeyDatesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous89>>> V2TenantClientsRelationshipToAsync(System.Guid tenantId, System.Guid clientId, System.Guid relatedId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous89>>> V2TenantClientsRelationshipToAsync(System.Guid tenantId, System.Guid clientId, System.Guid relatedId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous90>>> V2TenantClientsIndustryCodesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous90>>> V2TenantClientsIndustryCodesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V2TenantClientsAttachmentsPostAsync(V1CreateClientAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V2TenantClientsAttachmentsPostAsync(V1CreateClientAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous91>>> V2TenantClientsAttachmentsGetAsync(int? page, int? page_items, string filter, string orderby, string expand, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous91>>> V2TenantClientsAttachmentsGetAsync(int? page, int? page_items, string filter, string orderby, string expand, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientAttachmentResponseModel>> V2TenantClientsAttachmentsGetAsync(string expand, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientAttachmentResponseModel>> V2TenantClientsAttachmentsGetAsync(string expand, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response4>> V2TenantClientsAttachmentsPatchAsync(V1UpdateClientAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response4>> V2TenantClientsAttachmentsPatchAsync(V1UpdateClientAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V2TenantClientsAttachmentsContentsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V2TenantClientsAttachmentsContentsGetAsync(System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsContentsPostAsync(V1CloneClientAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsAttachmentsContentsPostAsync(V1CloneClientAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response6>> V2TenantClientsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response6>> V2TenantClientsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response7>> V2TenantClientsAttachmentsKeywordsAsync(V1UpdateClientAttachmentKeywordsRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response7>> V2TenantClientsAttachmentsKeywordsAsync(V1UpdateClientAttachmentKeywordsRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V2TenantClientsAttachmentsThumbnailsAsync(V1DownloadClientAttachmentThumbnailRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V2TenantClientsAttachmentsThumbnailsAsync(V1DownloadClientAttachmentThumbnailRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous92>>> V2TenantClientsAttachmentsChildrenGetAsync(string filter, int? page, int? page_items, string orderby, string expand, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous92>>> V2TenantClientsAttachmentsChildrenGetAsync(string filter, int? page, int? page_items, string orderby, string expand, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V2TenantClientsAttachmentsChildrenPostAsync(V1CreateChildAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V2TenantClientsAttachmentsChildrenPostAsync(V1CreateChildAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response10>> V2TenantClientsAttachmentsUserAccessTokensAsync(V1CreateClientUserAccessTokenRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response10>> V2TenantClientsAttachmentsUserAccessTokensAsync(V1CreateClientUserAccessTokenRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid clientId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsIndustryCodesAssignAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous3> body, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsIndustryCodesAssignAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous3> body, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientKeyDate>> V2TenantClientsKeyDatesGetAsync(System.Guid tenantId, System.Guid clientId, string keyDate);

        System.Threading.Tasks.Task<ClientResponse<V2GetClientKeyDate>> V2TenantClientsKeyDatesGetAsync(System.Guid tenantId, System.Guid clientId, string keyDate, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsKeyDatesPutAsync(V2UpdateClientKeyDateRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string keyDate);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsKeyDatesPutAsync(V2UpdateClientKeyDateRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, string keyDate, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous93>>> V2TenantClientsActivityLogAsync(int? page, int? page_items, string product_code, System.DateTimeOffset start_date, System.DateTimeOffset? end_date, string filter, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous93>>> V2TenantClientsActivityLogAsync(int? page, int? page_items, string product_code, System.DateTimeOffset start_date, System.DateTimeOffset? end_date, string filter, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetEmailByIdResponseModel>> V2TenantClientsEmailsAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailId);

        System.Threading.Tasks.Task<ClientResponse<V1GetEmailByIdResponseModel>> V2TenantClientsEmailsAsync(System.Guid tenantId, System.Guid clientId, System.Guid emailId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsComplianceOnBoardAsync(V2ClientOnboardComplianceRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsComplianceOnBoardAsync(V2ClientOnboardComplianceRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantEmployeesDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantEmployeesDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantEmployeesDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantEmployeesDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantEmployeesNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantEmployeesNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantEmployeesNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantEmployeesNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantEmployeesNotesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantEmployeesNotesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantEmployeesNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantEmployeesNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantEmployeesEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantEmployeesEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantEmployeesAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantEmployeesAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<V1GetClientAddressResponseModel>> V1TenantEmployeesAddressesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<V1GetClientAddressResponseModel>> V1TenantEmployeesAddressesGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantEmployeesBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantEmployeesBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantEmployeesRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantEmployeesRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantEmployeesPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantEmployeesPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersGetAsync(System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

#if ALL_GENERATED_MODELS
        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesPutAsync(V2PutEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesPutAsync(V2PutEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetEmployeeSettingByKeyResponseModel>> V1TenantEmployeesSettingGetAsync(System.Guid tenantId, System.Guid employeeId, string key);

        System.Threading.Tasks.Task<ClientResponse<V1GetEmployeeSettingByKeyResponseModel>> V1TenantEmployeesSettingGetAsync(System.Guid tenantId, System.Guid employeeId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesSettingPutAsync(V1UpdateEmployeeSettingByKeyRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, string key);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesSettingPutAsync(V1UpdateEmployeeSettingByKeyRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesSettingDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, string key);

        System.Threading.Tasks.Task<ClientResponse> V1TenantEmployeesSettingDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, string key, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous119>>> V1TenantEmployeesSettingsAsync(System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous119>>> V1TenantEmployeesSettingsAsync(System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V3TenantEmployeesAsync(V3PutEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        System.Threading.Tasks.Task<ClientResponse> V3TenantEmployeesAsync(V3PutEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous120>>> V1TenantAddressLocalesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous120>>> V1TenantAddressLocalesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantCustomersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantCustomersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantCustomersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantCustomersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantCustomersEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantCustomersEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantCustomersEmailAddressesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantCustomersEmailAddressesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantCustomersEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantCustomersEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantCustomersAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantCustomersAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersAddressesPostAsync(string x_Idempotency_Key, Anonymous19 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersAddressesPostAsync(string x_Idempotency_Key, Anonymous19 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantCustomersAddressesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantCustomersAddressesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantCustomersAddressesPatchAsync(Anonymous19 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantCustomersAddressesPatchAsync(Anonymous19 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantCustomersBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantCustomersBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantCustomersBankAccountsGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantCustomersBankAccountsGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantCustomersBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantCustomersBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantCustomersRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantCustomersRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersRegistrationNumbersPostAsync(string x_Idempotency_Key, Anonymous23 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersRegistrationNumbersPostAsync(string x_Idempotency_Key, Anonymous23 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantCustomersRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantCustomersRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantCustomersRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantCustomersRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantCustomersPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantCustomersPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantCustomersPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantCustomersPhoneNumbersGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantCustomersPhoneNumbersGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantCustomersPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantCustomersPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantCustomersNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantCustomersNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantCustomersNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantCustomersNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantCustomersNotesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantCustomersNotesGetAsync(System.Guid tenantId, System.Guid customerId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantCustomersNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantCustomersNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantCustomersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous145>>> V2TenantCustomersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous145>>> V2TenantCustomersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantCustomersPostAsync(string x_Idempotency_Key, V2CreateCustomerRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantCustomersPostAsync(string x_Idempotency_Key, V2CreateCustomerRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1CreateCustomerRequestModel>> V2TenantCustomersGetAsync(string expand, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse<V1CreateCustomerRequestModel>> V2TenantCustomersGetAsync(string expand, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantCustomersPatchAsync(string x_Idempotency_Key, V1UpdateCustomerRequestModel body, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantCustomersPatchAsync(string x_Idempotency_Key, V1UpdateCustomerRequestModel body, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantCustomersPutAsync(V2PutCustomerRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantCustomersPutAsync(V2PutCustomerRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid customerId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantSuppliersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantSuppliersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantSuppliersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantSuppliersDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantSuppliersEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantSuppliersEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantSuppliersEmailAddressesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantSuppliersEmailAddressesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantSuppliersEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantSuppliersEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantSuppliersAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantSuppliersAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersAddressesPostAsync(string x_Idempotency_Key, Anonymous19 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersAddressesPostAsync(string x_Idempotency_Key, Anonymous19 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantSuppliersAddressesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantSuppliersAddressesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantSuppliersAddressesPatchAsync(Anonymous19 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantSuppliersAddressesPatchAsync(Anonymous19 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantSuppliersBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous78>>> V1TenantSuppliersBankAccountsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantSuppliersBankAccountsGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantSuppliersBankAccountsGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantSuppliersBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous80>> V1TenantSuppliersBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid bankAccountId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantSuppliersRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous109>>> V1TenantSuppliersRegistrationNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersRegistrationNumbersPostAsync(string x_Idempotency_Key, Anonymous23 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersRegistrationNumbersPostAsync(string x_Idempotency_Key, Anonymous23 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantSuppliersRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantSuppliersRegistrationNumbersGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantSuppliersRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous111>> V1TenantSuppliersRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid registrationNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantSuppliersPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantSuppliersPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantSuppliersPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantSuppliersPhoneNumbersGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantSuppliersPhoneNumbersGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantSuppliersPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantSuppliersPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantSuppliersNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantSuppliersNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantSuppliersNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantSuppliersNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantSuppliersNotesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantSuppliersNotesGetAsync(System.Guid tenantId, System.Guid supplierId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantSuppliersNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantSuppliersNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantSuppliersNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous171>>> V2TenantSuppliersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous171>>> V2TenantSuppliersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantSuppliersPostAsync(string x_Idempotency_Key, V2CreateSupplierRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantSuppliersPostAsync(string x_Idempotency_Key, V2CreateSupplierRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1CreateSupplierRequestModel>> V2TenantSuppliersGetAsync(string expand, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse<V1CreateSupplierRequestModel>> V2TenantSuppliersGetAsync(string expand, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantSuppliersPatchAsync(string x_Idempotency_Key, V1UpdateSupplierRequestModel body, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantSuppliersPatchAsync(string x_Idempotency_Key, V1UpdateSupplierRequestModel body, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantSuppliersPutAsync(V2PutSupplierRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantSuppliersPutAsync(V2PutSupplierRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid supplierId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous173>>> V1TenantContactsGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous173>>> V1TenantContactsGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsPostAsync(string x_Idempotency_Key, V1CreateContactRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsPostAsync(string x_Idempotency_Key, V1CreateContactRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactByIdResponseModel>> V1TenantContactsGetAsync(string expand, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactByIdResponseModel>> V1TenantContactsGetAsync(string expand, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous175>> V1TenantContactsPatchAsync(string x_Idempotency_Key, V1UpdateContactRequestModel body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous175>> V1TenantContactsPatchAsync(string x_Idempotency_Key, V1UpdateContactRequestModel body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantContactsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous65>>> V1TenantContactsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantContactsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous66>>> V1TenantContactsDimensionsGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsAssignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsUnassignAsync(string x_Idempotency_Key, Anonymous4 body, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsDimensionsUnassignAllAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid dimensionId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantContactsNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous67>>> V1TenantContactsNotesGetAsync(int? page, int? page_items, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantContactsNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Response>> V1TenantContactsNotesPostAsync(string x_Idempotency_Key, Anonymous6 body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantContactsNotesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous67>> V1TenantContactsNotesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantContactsNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse<Response2>> V1TenantContactsNotesPutAsync(Anonymous6 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid noteId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsNotesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid noteId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantContactsEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous68>>> V1TenantContactsEmailAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantContactsEmailAddressesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantContactsEmailAddressesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantContactsEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous69>> V1TenantContactsEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid emailAddressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantContactsAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous70>>> V1TenantContactsAddressesGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForContactRequestModel body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForContactRequestModel body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactAddressResponseModel>> V1TenantContactsAddressesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactAddressResponseModel>> V1TenantContactsAddressesGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantContactsAddressesPatchAsync(V1UpdateAddressForContactRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous72>> V1TenantContactsAddressesPatchAsync(V1UpdateAddressForContactRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid addressId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid addressId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantContactsPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous73>>> V1TenantContactsPhoneNumbersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantContactsPhoneNumbersGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantContactsPhoneNumbersGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantContactsPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous75>> V1TenantContactsPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid phoneNumberId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous191>>> V1TenantContactsRelationshipsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous191>>> V1TenantContactsRelationshipsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsRelationshipsPostAsync(string x_Idempotency_Key, V1CreateContactRelationshipRequestModel body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantContactsRelationshipsPostAsync(string x_Idempotency_Key, V1CreateContactRelationshipRequestModel body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsRelationshipsPutAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous51> body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsRelationshipsPutAsync(string x_Idempotency_Key, System.Collections.Generic.IEnumerable<Anonymous51> body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactRelationshipResponseModel>> V1TenantContactsRelationshipsGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid relationshipId);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactRelationshipResponseModel>> V1TenantContactsRelationshipsGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid relationshipId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsRelationshipsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid relationshipId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsRelationshipsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid relationshipId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous193>>> V2TenantContactsRelationshipToAsync(System.Guid tenantId, System.Guid contactId, System.Guid relatedId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous193>>> V2TenantContactsRelationshipToAsync(System.Guid tenantId, System.Guid contactId, System.Guid relatedId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantContactsToClientAsync(string x_Idempotency_Key, Anonymous52 body, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V2TenantContactsToClientAsync(string x_Idempotency_Key, Anonymous52 body, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V1TenantContactsAttachmentsPostAsync(V1CreateContactAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V1TenantContactsAttachmentsPostAsync(V1CreateContactAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous195>>> V1TenantContactsAttachmentsGetAsync(int? page, int? page_items, string filter, string orderby, string expand, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous195>>> V1TenantContactsAttachmentsGetAsync(int? page, int? page_items, string filter, string orderby, string expand, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactAttachmentResponseModel>> V1TenantContactsAttachmentsGetAsync(string expand, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<V1GetContactAttachmentResponseModel>> V1TenantContactsAttachmentsGetAsync(string expand, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response20>> V1TenantContactsAttachmentsPatchAsync(V1UpdateContactAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response20>> V1TenantContactsAttachmentsPatchAsync(V1UpdateContactAttachmentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V1TenantContactsAttachmentsContentsGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V1TenantContactsAttachmentsContentsGetAsync(System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsContentsPostAsync(V1CloneContactAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantContactsAttachmentsContentsPostAsync(V1CloneContactAttachmentContentRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response6>> V1TenantContactsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response6>> V1TenantContactsAttachmentsContentsPutAsync(string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response23>> V1TenantContactsAttachmentsKeywordsAsync(V1UpdateContactAttachmentKeywordsRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response23>> V1TenantContactsAttachmentsKeywordsAsync(V1UpdateContactAttachmentKeywordsRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V1TenantContactsAttachmentsThumbnailsAsync(V1DownloadContactAttachmentThumbnailRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response5>> V1TenantContactsAttachmentsThumbnailsAsync(V1DownloadContactAttachmentThumbnailRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous196>>> V1TenantContactsAttachmentsChildrenGetAsync(string filter, int? page, int? page_items, string orderby, string expand, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous196>>> V1TenantContactsAttachmentsChildrenGetAsync(string filter, int? page, int? page_items, string orderby, string expand, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V1TenantContactsAttachmentsChildrenPostAsync(Anonymous53 body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response3>> V1TenantContactsAttachmentsChildrenPostAsync(Anonymous53 body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Response10>> V1TenantContactsAttachmentsUserAccessTokensAsync(V1CreateContactUserAccessTokenRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId);

        System.Threading.Tasks.Task<ClientResponse<Response10>> V1TenantContactsAttachmentsUserAccessTokensAsync(V1CreateContactUserAccessTokenRequestModel body, string x_Idempotency_Key, string x_Forwarded_For_Principal_Audit_Only, System.Guid tenantId, System.Guid contactId, System.Guid attachmentId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous197>>> V1TenantFoldersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous197>>> V1TenantFoldersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantFoldersPostAsync(string x_Idempotency_Key, V1CreateFolderRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantFoldersPostAsync(string x_Idempotency_Key, V1CreateFolderRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous199>>> V2TenantClientsFoldersAsync(string filter, int? page, int? page_items, string orderby, bool? includeEmpty, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous199>>> V2TenantClientsFoldersAsync(string filter, int? page, int? page_items, string orderby, bool? includeEmpty, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetFolderByIdResponseModel>> V1TenantFoldersGetAsync(System.Guid tenantId, System.Guid folderId);

        System.Threading.Tasks.Task<ClientResponse<V1GetFolderByIdResponseModel>> V1TenantFoldersGetAsync(System.Guid tenantId, System.Guid folderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous200>> V1TenantFoldersPatchAsync(string x_Idempotency_Key, V1UpdateFolderRequestModel body, System.Guid tenantId, System.Guid folderId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous200>> V1TenantFoldersPatchAsync(string x_Idempotency_Key, V1UpdateFolderRequestModel body, System.Guid tenantId, System.Guid folderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantFoldersDeActivateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid folderId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous201>>> V1TenantCountriesAsync(int? page, int? page_items, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous201>>> V1TenantCountriesAsync(int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous202>>> V2TenantClientsRelationshipTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous202>>> V2TenantClientsRelationshipTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous203>>> V2TenantClientsRelationshipTypesAvailableConnectionsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Guid relationshipTypeId, Direction direction);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous203>>> V2TenantClientsRelationshipTypesAvailableConnectionsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Guid relationshipTypeId, Direction direction, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous204>>> V1TenantContactsRelationshipTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous204>>> V1TenantContactsRelationshipTypesAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous203>>> V1TenantContactsRelationshipTypesAvailableConnectionsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Guid relationshipTypeId, Direction2 direction);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous203>>> V1TenantContactsRelationshipTypesAvailableConnectionsAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid contactId, System.Guid relationshipTypeId, Direction2 direction, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantResetAuthorityDelegatedAsync(string x_Idempotency_Key, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantResetAuthorityDelegatedAsync(string x_Idempotency_Key, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserAssignmentChangesResponseModel>> V2TenantClientsUsersChangesAsync(System.Guid tenantId, System.Guid userId);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserAssignmentChangesResponseModel>> V2TenantClientsUsersChangesAsync(System.Guid tenantId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUserAssignmentsPutAsync(V1ChangeStatusOfAssignUsersFeatureRequestModel body, string x_Idempotency_Key, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUserAssignmentsPutAsync(V1ChangeStatusOfAssignUsersFeatureRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>> V2TenantClientsUserAssignmentsGetAsync(System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<V1GetCurrentStatusOfAssignUsersFeatureResponseModel>> V2TenantClientsUserAssignmentsGetAsync(System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous206>>> V2TenantClientsUsersGetAsync(string orderby, int? page, int? page_items, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous206>>> V2TenantClientsUsersGetAsync(string orderby, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2DetermineWhetherUserHasAccessToClientResponseModel>> V2TenantClientsUsersHasAccessAsync(System.Guid tenantId, System.Guid clientId, System.Guid userId);

        System.Threading.Tasks.Task<ClientResponse<V2DetermineWhetherUserHasAccessToClientResponseModel>> V2TenantClientsUsersHasAccessAsync(System.Guid tenantId, System.Guid clientId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserClientCreationStatusResponseModel>> V2TenantClientsUsersStatusAsync(System.Guid tenantId, System.Guid userInvitedUserId);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserClientCreationStatusResponseModel>> V2TenantClientsUsersStatusAsync(System.Guid tenantId, System.Guid userInvitedUserId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUsersChangesCompleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid userId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUsersChangesCompleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid userId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous207>>> V2TenantClientsUsersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid userInvitedUserId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous207>>> V2TenantClientsUsersGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Guid userInvitedUserId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUsersPatchAsync(string x_Idempotency_Key, string if_Match, V2UpdateUserAssignmentsRequestModel body, System.Guid tenantId, System.Guid userInvitedUserId);

        System.Threading.Tasks.Task<ClientResponse> V2TenantClientsUsersPatchAsync(string x_Idempotency_Key, string if_Match, V2UpdateUserAssignmentsRequestModel body, System.Guid tenantId, System.Guid userInvitedUserId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous208>>> V2TenantClientsAssignedUsersAsync(string filter, int? page, bool? excludeInvitedUsers, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous208>>> V2TenantClientsAssignedUsersAsync(string filter, int? page, bool? excludeInvitedUsers, int? page_items, string orderby, System.Guid tenantId, System.Guid clientId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantPipelineDataAsync(V1DeletePipelinesRequestModel body, string x_Idempotency_Key, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantPipelineDataAsync(V1DeletePipelinesRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserAssignmentsResponseModel>> V2TenantClientsUsersCurrentAsync(System.Guid tenantId, System.Guid userInvitedUserId);

        System.Threading.Tasks.Task<ClientResponse<V2GetUserAssignmentsResponseModel>> V2TenantClientsUsersCurrentAsync(System.Guid tenantId, System.Guid userInvitedUserId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous209>>> V1TenantSubLegislationsAsync(string filter, int? page, int? page_items, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous209>>> V1TenantSubLegislationsAsync(string filter, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous210>>> V1TenantSearchAsync(string filter, int? page, int? page_items, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous210>>> V1TenantSearchAsync(string filter, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous211>>> V1TenantCountryCodesCompanyTypesSubTypesAsync(int? page, int? page_items, System.Guid tenantId, string countryCode, string companyTypeId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous211>>> V1TenantCountryCodesCompanyTypesSubTypesAsync(int? page, int? page_items, System.Guid tenantId, string countryCode, string companyTypeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantGroupsPostAsync(string x_Idempotency_Key, V1CreateGroupRequestModel body, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<Anonymous71>> V1TenantGroupsPostAsync(string x_Idempotency_Key, V1CreateGroupRequestModel body, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous213>>> V1TenantGroupsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId);

        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous213>>> V1TenantGroupsGetAsync(string filter, int? page, int? page_items, string orderby, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantGroupsPatchAsync(string x_Idempotency_Key, V1UpdateGroupRequestModel body, System.Guid tenantId, System.Guid groupId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantGroupsPatchAsync(string x_Idempotency_Key, V1UpdateGroupRequestModel body, System.Guid tenantId, System.Guid groupId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V1TenantGroupsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid groupId);

        System.Threading.Tasks.Task<ClientResponse> V1TenantGroupsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid groupId, System.Threading.CancellationToken cancellationToken);
#endif

        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);
    }
}
