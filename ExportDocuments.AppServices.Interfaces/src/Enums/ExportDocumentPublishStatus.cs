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
		PUBLISHED = 2,
		/// <summary>
		/// The names the payslip screens give these states: uploaded to be published later, or
		/// published when uploaded.
		/// </summary>
		Draft = PENDING,
		PublishLater = PENDING,
		Available = PUBLISHED,
		PublishNow = PUBLISHED
	}
}
