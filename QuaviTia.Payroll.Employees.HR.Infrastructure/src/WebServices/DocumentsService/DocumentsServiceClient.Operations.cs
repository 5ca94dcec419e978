/*
 * Wraps each documents-service operation as a pair of virtual methods. The overload without a
 * token forwards to the one with a token, passing CancellationToken.None. That overload hands five
 * things to the base class's SendAsync: the HTTP verb, a path that BuildPath assembles from fixed
 * segments and ConvertToString ids, an optional query dictionary, an optional header dictionary
 * and an optional body. List reads send filter, orderby, page and page_items as query values.
 * Every create, update, delete and file call sends the caller's key as the X-Idempotency-Key
 * header instead. Calls that return data use SendAsync<T>; the others return a plain
 * ClientResponse.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService
{
    /// <summary>
    /// Calls the service's operations at BaseUrl (see AtlasClient).
    /// </summary>
    public partial class DocumentsServiceClient : AtlasClient, IDocumentsServiceClient
    {
        /// <summary>
        /// Passes both dependencies straight to AtlasClient, whose SendAsync is where every
        /// operation below ends.
        /// </summary>
        public DocumentsServiceClient(ILogger logger, SageHttpClient httpClient)
            : base(logger, httpClient)
        {
        }

        /// <summary>
        /// This overload forwards its arguments unchanged with CancellationToken.None, so the
        /// caller cannot cancel the request. Every operation below follows the same pairing.
        /// </summary>
        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous4>>> V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId)
        {
            return V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(filter, orderby, page, page_items, tenantId, CancellationToken.None);
        }

        /// <summary>
        /// Lists the absences of one tenant. The query dictionary always holds all four keys, even
        /// when filter or orderby is null or page and page_items have no value. A GET sends no
        /// headers and no body, and the result is typed as a collection of Anonymous4.
        /// </summary>
        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous4>>> V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId, CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<Anonymous4>>("GET", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employeeabsences"), new Dictionary<string, object> { { "filter", filter }, { "orderby", orderby }, { "page", page }, { "page_items", page_items } }, null, null, cancellationToken);
        }

        public virtual Task<ClientResponse> V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(string x_Idempotency_Key, V1UpdateEmployeeAbsenceRequestModel body, System.Guid tenantId, System.Guid employeeAbsenceId)
        {
            return V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(x_Idempotency_Key, body, tenantId, employeeAbsenceId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a PATCH on a single absence, whose id BuildPath places after the tenant's
        /// /employeeabsences/ segment. No query is sent. The body is the update model and the key
        /// travels in the X-Idempotency-Key header.
        /// </summary>
        public virtual Task<ClientResponse> V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(string x_Idempotency_Key, V1UpdateEmployeeAbsenceRequestModel body, System.Guid tenantId, System.Guid employeeAbsenceId, CancellationToken cancellationToken)
        {
            return SendAsync("PATCH", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employeeabsences/", ConvertToString(employeeAbsenceId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse<Response>> V1_GB_Payslips_CreatePayslipAsync(string x_Idempotency_Key, RequestModel body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1_GB_Payslips_CreatePayslipAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        /// <summary>
        /// Creates a payslip under an employee. For tenant T and employee E, BuildPath is given, in
        /// order, v1/GB/tenant/, T, /employees/, E and /payslips. The request has no query, and the
        /// result is typed as Response.
        /// </summary>
        public virtual Task<ClientResponse<Response>> V1_GB_Payslips_CreatePayslipAsync(string x_Idempotency_Key, RequestModel body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Response>("POST", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/payslips"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1_GB_Payslips_UpdatePayslipAsync(string x_Idempotency_Key, Anonymous body, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId)
        {
            return V1_GB_Payslips_UpdatePayslipAsync(x_Idempotency_Key, body, tenantId, employeeId, payslipId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a PATCH on one payslip, addressed by tenant, employee and payslip ids, with an
        /// Anonymous body. It returns a plain ClientResponse with no typed content.
        /// </summary>
        public virtual Task<ClientResponse> V1_GB_Payslips_UpdatePayslipAsync(string x_Idempotency_Key, Anonymous body, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, CancellationToken cancellationToken)
        {
            return SendAsync("PATCH", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/payslips/", ConvertToString(payslipId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1_GB_Payslips_DeletePayslipAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId)
        {
            return V1_GB_Payslips_DeletePayslipAsync(x_Idempotency_Key, tenantId, employeeId, payslipId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a DELETE on the same payslip path that the update uses. Only the path and the
        /// idempotency header go out, because the body argument is null.
        /// </summary>
        public virtual Task<ClientResponse> V1_GB_Payslips_DeletePayslipAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/payslips/", ConvertToString(payslipId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1_GB_Starters_GetListStartersAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId)
        {
            return V1_GB_Starters_GetListStartersAsync(filter, orderby, page, page_items, tenantId, CancellationToken.None);
        }

        /// <summary>
        /// Uses the same query shape as the absence list but targets the tenant's /starters path.
        /// The result is typed as a collection of Anonymous5.
        /// </summary>
        public virtual Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1_GB_Starters_GetListStartersAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId, CancellationToken cancellationToken)
        {
            return SendAsync<System.Collections.Generic.ICollection<Anonymous5>>("GET", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/starters"), new Dictionary<string, object> { { "filter", filter }, { "orderby", orderby }, { "page", page }, { "page_items", page_items } }, null, null, cancellationToken);
        }

        public virtual Task<ClientResponse<Response2>> V1_GB_Payslips_UploadPayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId)
        {
            return V1_GB_Payslips_UploadPayslipFileAsync(x_Idempotency_Key, tenantId, employeeId, payslipId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a POST to the payslip's /file path with a null body and no query. Apart from the
        /// three ids, the only input is the idempotency key. The result is typed as Response2.
        /// </summary>
        public virtual Task<ClientResponse<Response2>> V1_GB_Payslips_UploadPayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, CancellationToken cancellationToken)
        {
            return SendAsync<Response2>("POST", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/payslips/", ConvertToString(payslipId), "/file"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        public virtual Task<ClientResponse<Response3>> V1_GB_Payslips_UpdatePayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId)
        {
            return V1_GB_Payslips_UpdatePayslipFileAsync(x_Idempotency_Key, tenantId, employeeId, payslipId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a PUT on the same /file path as the upload. The two calls differ only in verb and
        /// result type, here Response3.
        /// </summary>
        public virtual Task<ClientResponse<Response3>> V1_GB_Payslips_UpdatePayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, CancellationToken cancellationToken)
        {
            return SendAsync<Response3>("PUT", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/payslips/", ConvertToString(payslipId), "/file"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        public virtual Task<ClientResponse<Response4>> V1_GB_TaxDocs_CreateTaxDocAsync(string x_Idempotency_Key, Anonymous2 body, System.Guid tenantId, System.Guid employeeId)
        {
            return V1_GB_TaxDocs_CreateTaxDocAsync(x_Idempotency_Key, body, tenantId, employeeId, CancellationToken.None);
        }

        /// <summary>
        /// Tax-document calls mirror the payslip ones, using /taxdocs in place of /payslips. This
        /// create sends a POST under the employee with an Anonymous2 body, typed as Response4.
        /// </summary>
        public virtual Task<ClientResponse<Response4>> V1_GB_TaxDocs_CreateTaxDocAsync(string x_Idempotency_Key, Anonymous2 body, System.Guid tenantId, System.Guid employeeId, CancellationToken cancellationToken)
        {
            return SendAsync<Response4>("POST", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/taxdocs"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1_GB_TaxDocs_UpdateTaxDocAsync(string x_Idempotency_Key, Anonymous3 body, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId)
        {
            return V1_GB_TaxDocs_UpdateTaxDocAsync(x_Idempotency_Key, body, tenantId, employeeId, taxDocId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a PATCH on one tax document with an Anonymous3 body and returns no typed result.
        /// </summary>
        public virtual Task<ClientResponse> V1_GB_TaxDocs_UpdateTaxDocAsync(string x_Idempotency_Key, Anonymous3 body, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, CancellationToken cancellationToken)
        {
            return SendAsync("PATCH", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/taxdocs/", ConvertToString(taxDocId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, body, cancellationToken);
        }

        public virtual Task<ClientResponse> V1_GB_TaxDocs_DeleteTaxDocAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId)
        {
            return V1_GB_TaxDocs_DeleteTaxDocAsync(x_Idempotency_Key, tenantId, employeeId, taxDocId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a DELETE on one tax document. Like the payslip delete, it has no body and only the
        /// idempotency header.
        /// </summary>
        public virtual Task<ClientResponse> V1_GB_TaxDocs_DeleteTaxDocAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, CancellationToken cancellationToken)
        {
            return SendAsync("DELETE", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/taxdocs/", ConvertToString(taxDocId)), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        public virtual Task<ClientResponse<Response5>> V1_GB_TaxDocs_UploadTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId)
        {
            return V1_GB_TaxDocs_UploadTaxDocFileAsync(x_Idempotency_Key, tenantId, employeeId, taxDocId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a POST to the tax document's /file path with a null body. The result is typed as
        /// Response5.
        /// </summary>
        public virtual Task<ClientResponse<Response5>> V1_GB_TaxDocs_UploadTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, CancellationToken cancellationToken)
        {
            return SendAsync<Response5>("POST", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/taxdocs/", ConvertToString(taxDocId), "/file"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }

        public virtual Task<ClientResponse<Response6>> V1_GB_TaxDocs_UpdateTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId)
        {
            return V1_GB_TaxDocs_UpdateTaxDocFileAsync(x_Idempotency_Key, tenantId, employeeId, taxDocId, CancellationToken.None);
        }

        /// <summary>
        /// Sends a PUT on the same tax-document /file path as the upload. The result is typed as
        /// Response6.
        /// </summary>
        public virtual Task<ClientResponse<Response6>> V1_GB_TaxDocs_UpdateTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, CancellationToken cancellationToken)
        {
            return SendAsync<Response6>("PUT", BuildPath("v1/GB/tenant/", ConvertToString(tenantId), "/employees/", ConvertToString(employeeId), "/taxdocs/", ConvertToString(taxDocId), "/file"), null, new Dictionary<string, string> { { "X-Idempotency-Key", x_Idempotency_Key } }, null, cancellationToken);
        }
    }
}
