namespace ExportDocuments.AppServices.Interfaces.Enums
{
	/// <summary>
	/// The publish status of an exported document
	/// </summary>
	public enum ExportDocumentPublishStatus
	{
		/// <summary>
		/// Starts at 1, so 0 is not a valid publish status.
		/// </summary>
		PENDING = 1,
		PUBLISHED = 2
	}
}
