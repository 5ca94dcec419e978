namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	/// <summary>
	/// Responses when tracking a document upload
	/// </summary>
	public enum DocumentTrackingResponses
	{
		/// <summary>
		/// Zero is the default, so an uninitialised response reads as Unknown rather than Complete.
		/// </summary>
		Unknown = 0,
		Complete = 1,
		Processing = 2,
		/// <summary>
		/// The names the document service gives these responses.
		/// </summary>
		UnknownError = Unknown,
		Ready = Complete,
		Success = Complete,
		Pending = Processing
	}
}
