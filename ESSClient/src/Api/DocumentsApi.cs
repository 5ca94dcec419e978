/*
 * Wraps the portal's document endpoints, plus one company settings read, as typed calls. Each
 * operation comes in four forms. The WithHttpInfo method builds an ApiCall from an operation name,
 * an HTTP method and a path template, then chains in the path values, the Authorization header,
 * any query values and any body before sending. The plain form returns only the Data of that
 * response, and the Async pair does the same over SendAsync. Every ApiCall is handed this
 * instance, which carries the Configuration and ExceptionFactory that the constructors set and the
 * setters can replace.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Documents published to employees: creation, completion and upload tracking.
    /// </summary>
    public partial class DocumentsApi : IDocumentsApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public DocumentsApi(String basePath)
        {
            // Builds its own Configuration from the address instead of falling back to
            // Configuration.Default.
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or with null, the instance uses Configuration.Default rather than
        /// building a new configuration. The exception factory is taken from
        /// Configuration.DefaultExceptionFactory, as in the base-address constructor.
        /// </summary>
        public DocumentsApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// GetBasePath reads this again on every call, so replacing it after construction changes
        /// what that method reports.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Public setter; the constructors only give it a starting value from
        /// Configuration.DefaultExceptionFactory.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Reads the RestSharp client's BaseUrl through the null-conditional operator, so this
        /// returns null instead of throwing when no BaseUrl is set.
        /// </summary>
        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        /// <summary>
        /// Returns just the deserialized body. Use the WithHttpInfo form when the rest of the
        /// ApiResponse is needed.
        /// </summary>
        public SettingsResponse CoreCompaniesCompanyIdSettingsGet(LowerCaseString companyId, string authorization, string filter = null)
        {
            return CoreCompaniesCompanyIdSettingsGetWithHttpInfo(companyId, authorization, filter).Data;
        }

        /// <summary>
        /// Sends GET /core/companies/{companyId}/settings, with companyId filling the placeholder
        /// of the same name. For example, "acme" gives /core/companies/acme/settings. The filter
        /// argument travels under the query name $filter, not filter.
        /// </summary>
        public ApiResponse<SettingsResponse> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            return new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .Send<SettingsResponse>();
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and then takes Data, so a fault in sending surfaces here
        /// when awaited.
        /// </summary>
        public async Task<SettingsResponse> CoreCompaniesCompanyIdSettingsGetAsync(LowerCaseString companyId, string authorization, string filter = null)
        {
            return (await CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(companyId, authorization, filter)).Data;
        }

        /// <summary>
        /// Same request as the synchronous form but sent with SendAsync. The operation name given
        /// to ApiCall is the synchronous one in both forms.
        /// </summary>
        public async Task<ApiResponse<SettingsResponse>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .SendAsync<SettingsResponse>();
        }

        /// <summary>
        /// Blocks until the complete request returns, then hands back only its Data.
        /// </summary>
        public CompleteDocumentResponse DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePost(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostWithHttpInfo(companyId, documentId, filename, authorization).Data;
        }

        /// <summary>
        /// A POST with no body: all three values go into the path. For example, companyId "c1",
        /// documentId "d7" and filename "a.pdf" give
        /// /documents/companies/c1/documents/d7/complete/a.pdf. The filename is a plain string
        /// while the two ids are LowerCaseString.
        /// </summary>
        public ApiResponse<CompleteDocumentResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePost", Method.POST, "/documents/companies/{companyId}/documents/{documentId}/complete/{filename}").Path("companyId", companyId).Path("documentId", documentId).Path("filename", filename).Header("Authorization", authorization)
                .Send<CompleteDocumentResponse>();
        }

        public async Task<CompleteDocumentResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostAsync(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return (await DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostAsyncWithHttpInfo(companyId, documentId, filename, authorization)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the complete request, with the same path values and header.
        /// </summary>
        public async Task<ApiResponse<CompleteDocumentResponse>> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return await new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePost", Method.POST, "/documents/companies/{companyId}/documents/{documentId}/complete/{filename}").Path("companyId", companyId).Path("documentId", documentId).Path("filename", filename).Header("Authorization", authorization)
                .SendAsync<CompleteDocumentResponse>();
        }

        /// <summary>
        /// Plain form of the tracking read; returns only Data.
        /// </summary>
        public DocumentTrackingResponse DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGet(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetWithHttpInfo(companyId, documentId, filename, authorization).Data;
        }

        /// <summary>
        /// Uses the same company, document and filename triple as the complete call, but sends GET
        /// to the tracking segment instead. So "c1", "d7", "a.pdf" give
        /// /documents/companies/c1/documents/d7/tracking/a.pdf.
        /// </summary>
        public ApiResponse<DocumentTrackingResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGet", Method.GET, "/documents/companies/{companyId}/documents/{documentId}/tracking/{filename}").Path("companyId", companyId).Path("documentId", documentId).Path("filename", filename).Header("Authorization", authorization)
                .Send<DocumentTrackingResponse>();
        }

        public async Task<DocumentTrackingResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetAsync(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return (await DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetAsyncWithHttpInfo(companyId, documentId, filename, authorization)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the tracking read.
        /// </summary>
        public async Task<ApiResponse<DocumentTrackingResponse>> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization)
        {
            return await new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGet", Method.GET, "/documents/companies/{companyId}/documents/{documentId}/tracking/{filename}").Path("companyId", companyId).Path("documentId", documentId).Path("filename", filename).Header("Authorization", authorization)
                .SendAsync<DocumentTrackingResponse>();
        }

        /// <summary>
        /// Argument order here is body, authorization, companyId, unlike the calls above that start
        /// with companyId. Positional callers must follow this order.
        /// </summary>
        public CreateDocumentResponse DocumentsCompaniesCompanyIdDocumentsPost(CreateDocumentRequest body, string authorization, LowerCaseString companyId)
        {
            return DocumentsCompaniesCompanyIdDocumentsPostWithHttpInfo(body, authorization, companyId).Data;
        }

        public ApiResponse<CreateDocumentResponse> DocumentsCompaniesCompanyIdDocumentsPostWithHttpInfo(CreateDocumentRequest body, string authorization, LowerCaseString companyId)
        {
            // Attaches the CreateDocumentRequest as the request body. The companyId fills the
            // single placeholder, so "c1" gives /documents/companies/c1/documents.
            return new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsPost", Method.POST, "/documents/companies/{companyId}/documents").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<CreateDocumentResponse>();
        }

        public async Task<CreateDocumentResponse> DocumentsCompaniesCompanyIdDocumentsPostAsync(CreateDocumentRequest body, string authorization, LowerCaseString companyId)
        {
            return (await DocumentsCompaniesCompanyIdDocumentsPostAsyncWithHttpInfo(body, authorization, companyId)).Data;
        }

        /// <summary>
        /// Asynchronous twin of document creation, with the same argument order and chain.
        /// </summary>
        public async Task<ApiResponse<CreateDocumentResponse>> DocumentsCompaniesCompanyIdDocumentsPostAsyncWithHttpInfo(CreateDocumentRequest body, string authorization, LowerCaseString companyId)
        {
            return await new ApiCall(this, "DocumentsCompaniesCompanyIdDocumentsPost", Method.POST, "/documents/companies/{companyId}/documents").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<CreateDocumentResponse>();
        }
    }
}
