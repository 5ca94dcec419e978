/*
 * Receives what creating a document returns: its Id, a provider name, and three URLs for
 * uploading, tracking and cancelling the upload.
 */
namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class CreateDocumentResponse
    {
		#region Fields
		public string Id { get; set; }
        public string UploadUrl { get; set; }
        public string TrackingUrl { get; set; }
        public string CancelUploadUrl { get; set; }
        public string Provider { get; set; }
		#endregion
	}
}
