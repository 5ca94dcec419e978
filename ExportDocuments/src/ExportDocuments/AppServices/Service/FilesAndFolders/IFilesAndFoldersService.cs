using System.IO;
using Employee.Self.Service;
using ExportDocuments.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Service.FilesAndFolders {

  /// <summary>
  /// Calls run in this order: GetDocumentUrl, then UploadDocument to the returned URL, then
  /// EndDocumentTransfer, then GetFileStatus. The last two take the same trackingId. SetMimeType
  /// returns nothing and sets state on the instance, so set it for the file's extension before
  /// uploading.
  /// </summary>
  public interface IFilesAndFoldersService {

    /// <summary>
    /// Get the pre-authorised upload url for the document that will be uploaded
    /// </summary>
    IResult<UploadResponse> GetDocumentUrl(string bearerToken, string companyId, string documentName, OnlineDocumentsSummaryDTO dto, employee employee = null);

    /// <summary>
    /// Upload the document to the storage space provided by Azure
    /// </summary>
    IResult<bool> UploadDocument(Stream document, string url, string bearerToken, string companyId);

    /// <summary>
    /// Notify Employee Self Service service that the file has been transferred to Azure
    /// </summary>
    IResult<CompleteUploadResponse> EndDocumentTransfer(string bearerToken, string companyId, string documentName, string trackingId);
    
    /// <summary>
    ///  Gets the status of the currently uploaded file. True indicates success
    /// </summary>
    IResult<Rapid.Status> GetFileStatus(string bearerToken, string companyId, string documentName, string trackingId);

    /// <summary>
    /// Sets the mime type for the supplied file extension
    /// </summary>
    void SetMimeType(string extension);
  }
}
