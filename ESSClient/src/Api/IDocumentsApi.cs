using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IDocumentsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>SettingsResponse</returns>
        SettingsResponse CoreCompaniesCompanyIdSettingsGet(LowerCaseString companyId, string authorization, string filter = null);

        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>ApiResponse of SettingsResponse</returns>
        ApiResponse<SettingsResponse> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null);
        /// <summary>
        /// Complete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>CompleteDocumentResponse</returns>
        CompleteDocumentResponse DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePost(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);

        /// <summary>
        /// Complete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>ApiResponse of CompleteDocumentResponse</returns>
        ApiResponse<CompleteDocumentResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>DocumentTrackingResponse</returns>
        DocumentTrackingResponse DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGet(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>ApiResponse of DocumentTrackingResponse</returns>
        ApiResponse<DocumentTrackingResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>CreateDocumentResponse</returns>
        CreateDocumentResponse DocumentsCompaniesCompanyIdDocumentsPost(CreateDocumentRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>ApiResponse of CreateDocumentResponse</returns>
        ApiResponse<CreateDocumentResponse> DocumentsCompaniesCompanyIdDocumentsPostWithHttpInfo(CreateDocumentRequest body, string authorization, LowerCaseString companyId);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>Task of SettingsResponse</returns>
        System.Threading.Tasks.Task<SettingsResponse> CoreCompaniesCompanyIdSettingsGetAsync(LowerCaseString companyId, string authorization, string filter = null);

        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>Task of ApiResponse (SettingsResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<SettingsResponse>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null);
        /// <summary>
        /// Complete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of CompleteDocumentResponse</returns>
        System.Threading.Tasks.Task<CompleteDocumentResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostAsync(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);

        /// <summary>
        /// Complete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of ApiResponse (CompleteDocumentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<CompleteDocumentResponse>> DocumentsCompaniesCompanyIdDocumentsDocumentIdCompleteFilenamePostAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of DocumentTrackingResponse</returns>
        System.Threading.Tasks.Task<DocumentTrackingResponse> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetAsync(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="documentId">Document Identifier</param>
        /// <param name="filename">Document Filename</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of ApiResponse (DocumentTrackingResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<DocumentTrackingResponse>> DocumentsCompaniesCompanyIdDocumentsDocumentIdTrackingFilenameGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString documentId, string filename, string authorization);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of CreateDocumentResponse</returns>
        System.Threading.Tasks.Task<CreateDocumentResponse> DocumentsCompaniesCompanyIdDocumentsPostAsync(CreateDocumentRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of ApiResponse (CreateDocumentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<CreateDocumentResponse>> DocumentsCompaniesCompanyIdDocumentsPostAsyncWithHttpInfo(CreateDocumentRequest body, string authorization, LowerCaseString companyId);
        #endregion Asynchronous Operations
    }
}
