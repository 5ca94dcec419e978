using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    /// <summary>
    /// The operations of the service that this product calls (the service offers many more).
    /// </summary>
    public partial interface IErmClient : IAtlasClient
    {
        Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId);

        Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, CancellationToken cancellationToken);

        Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId);

        Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId);

        Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, CancellationToken cancellationToken);

        Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId);

        Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId);

        Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, CancellationToken cancellationToken);

        Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId);

        Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId);

        Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, CancellationToken cancellationToken);

        Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId);

        Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId);

        Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, CancellationToken cancellationToken);

        Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId);

        Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, CancellationToken cancellationToken);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId);

        Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId, CancellationToken cancellationToken);

        Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId);

        Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId, CancellationToken cancellationToken);

        Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);

        Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId);

        Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken);
    }
}
