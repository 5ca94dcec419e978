/*
 * Wraps the service's employee endpoints as one typed async method pair per operation. Each pair
 * has an overload without a cancellation token, which forwards CancellationToken.None, and an
 * overload with one, which makes a single call to the inherited SendAsync. That call passes an
 * HTTP verb, a path from BuildPath, an optional query dictionary, an optional header dictionary,
 * an optional body and the token. Writes send the caller's value as the X-Idempotency-Key header,
 * and reads send no headers. This part holds no fields, so calls share only what the base class
 * keeps.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    /// <summary>
    /// Calls the service's operations at BaseUrl (see AtlasClient).
    /// </summary>
    public partial class ErmClient : AtlasClient, IErmClient
    {
        /// <summary>
        /// Passes the logger and HTTP client straight to the base class; this part adds no setup
        /// and stores nothing of its own.
        /// </summary>
        public ErmClient(ILogger<ErmClient> logger, SageHttpClient httpClient)
            : base(logger, httpClient)
        {
        }

        /// <summary>
        /// Convenience overload with no token, so the request cannot be cancelled from the caller's
        /// side. Like every POST here it takes the idempotency key first and the body second, while
        /// the PATCH methods take the body first; positional callers must follow each method's own
        /// order.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1TenantEmployeesEmailAddressesPostAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        /// <summary>
        /// Creates an email address under one employee of one tenant, and the typed result is read
        /// as Anonymous71.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesEmailAddressesPostAsync(string x_Idempotency_Key, Anonymous8 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            // Only the tenant and employee ids go into the path, and the body travels separately.
            // The query argument is null because the request has no query string. A new header
            // dictionary is built on each call, so no key carries over from one request to the
            // next.
            return SendAsync<Anonymous71>("POST", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/emailaddresses"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Takes the same body type, Anonymous8, as the email POST, but with the body before the
        /// idempotency key.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId)
        {
            return V1TenantEmployeesEmailAddressesPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, emailAddressId, CancellationToken.None);
        }

        /// <summary>
        /// Changes one existing email address, picked by the third id, and its typed result is read
        /// as Anonymous69, not as the POST's Anonymous71.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous69>> V1TenantEmployeesEmailAddressesPatchAsync(Anonymous8 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, CancellationToken cancellationToken)
        {
            // The path has the same segments as the POST, followed by "/emailaddresses/" and the
            // email address id, so the three ids must belong together for the target to be found.
            return SendAsync<Anonymous69>("PATCH", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/emailaddresses/", ConvertToString(emailAddressId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Delete overloads take no body, only the key and the ids that locate the item.
        /// </summary>
        public virtual Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId)
        {
            return V1TenantEmployeesEmailAddressesDeleteAsync(x_Idempotency_Key, tenantId, employeeId, emailAddressId, CancellationToken.None);
        }

        /// <summary>
        /// Uses the non-generic SendAsync, so the caller gets a plain ClientResponse with no typed
        /// payload.
        /// </summary>
        public virtual Task<ClientResponse> V1TenantEmployeesEmailAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid emailAddressId, CancellationToken cancellationToken)
        {
            // Both the query and the body are null; the idempotency header is still sent, so a
            // retried delete can reuse the same key.
            return SendAsync("DELETE", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/emailaddresses/", ConvertToString(emailAddressId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        /// <summary>
        /// The address POST uses its own create model, V1CreateAddressForClientRequestModel, while
        /// the PATCH below takes a separate update model.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1TenantEmployeesAddressesPostAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        /// <summary>
        /// Returns Anonymous71, the same result type as the other child-resource POSTs in this
        /// part.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesAddressesPostAsync(string x_Idempotency_Key, V1CreateAddressForClientRequestModel body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous71>("POST", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/addresses"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Body first, then the key. The address to change is named by addressId, which becomes the
        /// last path segment.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId)
        {
            return V1TenantEmployeesAddressesPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, addressId, CancellationToken.None);
        }

        /// <summary>
        /// The result is typed as Anonymous72, which differs from the result types of the email,
        /// bank account and phone updates.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous72>> V1TenantEmployeesAddressesPatchAsync(V1UpdateAddressForClientRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous72>("PATCH", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/addresses/", ConvertToString(addressId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId)
        {
            return V1TenantEmployeesAddressesDeleteAsync(x_Idempotency_Key, tenantId, employeeId, addressId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesAddressesDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid addressId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/addresses/", ConvertToString(addressId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        /// <summary>
        /// Bank account creation takes an Anonymous10 body, the same type that the bank account
        /// PATCH takes.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1TenantEmployeesBankAccountsPostAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesBankAccountsPostAsync(string x_Idempotency_Key, Anonymous10 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous71>("POST", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/bankaccounts"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Updates one bank account and reads the result as Anonymous80.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId)
        {
            return V1TenantEmployeesBankAccountsPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, bankAccountId, CancellationToken.None);
        }

        /// <summary>
        /// The path ends with "/bankaccounts/" and bankAccountId, built in the same order as the
        /// other child-resource updates.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous80>> V1TenantEmployeesBankAccountsPatchAsync(Anonymous10 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous80>("PATCH", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/bankaccounts/", ConvertToString(bankAccountId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Removes one bank account and returns the untyped response only.
        /// </summary>
        public virtual Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId)
        {
            return V1TenantEmployeesBankAccountsDeleteAsync(x_Idempotency_Key, tenantId, employeeId, bankAccountId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesBankAccountsDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid bankAccountId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/bankaccounts/", ConvertToString(bankAccountId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        /// <summary>
        /// Registration numbers are created from V1CreateRegistrationNumberForAnEntityRequestModel
        /// but updated from Anonymous12, so the two writes cannot share one body instance.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1TenantEmployeesRegistrationNumbersPostAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        /// <summary>
        /// Follows the same POST shape as the other child resources: the key goes in the header,
        /// the body goes as it is, and there is no query.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesRegistrationNumbersPostAsync(string x_Idempotency_Key, V1CreateRegistrationNumberForAnEntityRequestModel body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous71>("POST", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/registrationnumbers"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Updates one registration number and reads the result as Anonymous111.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId)
        {
            return V1TenantEmployeesRegistrationNumbersPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, registrationNumberId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Anonymous111>> V1TenantEmployeesRegistrationNumbersPatchAsync(Anonymous12 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, CancellationToken cancellationToken)
        {
            // The collection segment here is "/registrationnumbers/", and the item id is added
            // after it.
            return SendAsync<Anonymous111>("PATCH", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/registrationnumbers/", ConvertToString(registrationNumberId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId)
        {
            return V1TenantEmployeesRegistrationNumbersDeleteAsync(x_Idempotency_Key, tenantId, employeeId, registrationNumberId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesRegistrationNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid registrationNumberId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/registrationnumbers/", ConvertToString(registrationNumberId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        /// <summary>
        /// Phone numbers use Anonymous13 for both create and update.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1TenantEmployeesPhoneNumbersPostAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Anonymous71>> V1TenantEmployeesPhoneNumbersPostAsync(string x_Idempotency_Key, Anonymous13 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous71>("POST", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/phonenumbers"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Updates one phone number and reads the result as Anonymous75.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId)
        {
            return V1TenantEmployeesPhoneNumbersPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, phoneNumberId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Anonymous75>> V1TenantEmployeesPhoneNumbersPatchAsync(Anonymous13 body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, CancellationToken cancellationToken)
        {
            return SendAsync<Anonymous75>("PATCH", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/phonenumbers/", ConvertToString(phoneNumberId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Deletes one phone number; as with the other deletes, there is no body and no typed
        /// result.
        /// </summary>
        public virtual Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId)
        {
            return V1TenantEmployeesPhoneNumbersDeleteAsync(x_Idempotency_Key, tenantId, employeeId, phoneNumberId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V1TenantEmployeesPhoneNumbersDeleteAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid phoneNumberId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/phonenumbers/", ConvertToString(phoneNumberId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        /// <summary>
        /// Lists a tenant's employees through the v2 routes. This method shares its name with the
        /// single-employee read below, so the argument list decides which one is called. This list
        /// form takes five query values, and its result is a collection of Anonymous117.
        /// </summary>
        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId)
        {
            return V2TenantEmployeesGetAsync(filter, page, page_items, orderby, includeDeleted, tenantId, CancellationToken.None);
        }

        /// <summary>
        /// The query parameters are nullable, so the caller can leave out paging, ordering or the
        /// deleted flag. How a null entry is written into the URL is left to SendAsync.
        /// </summary>
        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous117>>> V2TenantEmployeesGetAsync(string filter, int? page, int? page_items, string orderby, bool? includeDeleted, System.Guid tenantId, CancellationToken cancellationToken)
        {
            // The query dictionary holds object values so that strings, nullable ints and nullable
            // bools can share one map. Its keys are the wire names: "page_items" and
            // "includeDeleted" are spelled as given here. This read passes null for both the
            // headers and the body, so no idempotency key is sent.
            return SendAsync<System.Collections.Generic.ICollection<Anonymous117>>("GET", BuildPath("v2/tenant/", ConvertToString(tenantId), "/employees"), new Dictionary<string, object> { { "filter", filter }, { "page", page }, { "page_items", page_items }, { "orderby", orderby }, { "includeDeleted", includeDeleted } }, null, null, cancellationToken);
        }

        /// <summary>
        /// Creates an employee under a tenant on the v2 route, so the path holds only the tenant
        /// id.
        /// </summary>
        public virtual Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId)
        {
            return V2TenantEmployeesPostAsync(x_Idempotency_Key, body, tenantId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<Anonymous71>> V2TenantEmployeesPostAsync(string x_Idempotency_Key, V2CreateEmployeeRequestModel body, System.Guid tenantId, CancellationToken cancellationToken)
        {
            // Uses the same Anonymous71 result type as the v1 child-resource creates.
            return SendAsync<Anonymous71>("POST", BuildPath("v2/tenant/", ConvertToString(tenantId), "/employees"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Reads one employee. The expand string is the only query value, and the result is
        /// V2GetEmployeeResponseModel, not a collection.
        /// </summary>
        public virtual Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId)
        {
            return V2TenantEmployeesGetAsync(expand, tenantId, employeeId, CancellationToken.None);
        }

        public virtual Task<ClientResponse<V2GetEmployeeResponseModel>> V2TenantEmployeesGetAsync(string expand, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            // Only one query key, "expand", is passed; the employee id goes into the path, not
            // into the query.
            return SendAsync<V2GetEmployeeResponseModel>("GET", BuildPath("v2/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId)), new Dictionary<string, object> { { "expand", expand } }, null, null, cancellationToken);
        }

        /// <summary>
        /// The v2 employee PATCH takes a V1UpdateEmployeeRequestModel body and returns an untyped
        /// response, so no updated record comes back.
        /// </summary>
        public virtual Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId)
        {
            return V2TenantEmployeesPatchAsync(body, x_Idempotency_Key, tenantId, employeeId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V2TenantEmployeesPatchAsync(V1UpdateEmployeeRequestModel body, string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            // Uses the non-generic SendAsync but still sends a body, unlike the deletes, which
            // pass null.
            return SendAsync("PATCH", BuildPath("v2/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        /// <summary>
        /// Changes one employee through a dedicated action path and does not use a PATCH body.
        /// </summary>
        public virtual Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId)
        {
            return V2TenantEmployeesUnsetWorkEndDateAsync(x_Idempotency_Key, tenantId, employeeId, CancellationToken.None);
        }

        public virtual Task<ClientResponse> V2TenantEmployeesUnsetWorkEndDateAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            // Sent as a POST with a null body, so the path suffix "/unsetworkenddate" alone names
            // the action. The idempotency header is included, as on every other write in this
            // part.
            return SendAsync("POST", BuildPath("v2/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/unsetworkenddate"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }
    }
}
