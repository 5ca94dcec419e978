/*
 * Pairs a document's Id with its file name.
 */
namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class DocumentTrackingDto
    {
		#region Fields
		public string DocumentId { get; set; }
        public string Filename { get; set; }
		#endregion
	}
}
