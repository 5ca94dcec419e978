namespace ExportDocuments.AppServices.Interfaces.Enums
{
	/// <summary>
	/// The status of the online service
	/// </summary>
	public enum OnlineStatus
	{
		/// <summary>
		/// Unknown is 0, so a status that was never set is not read as OkToUpload.
		/// </summary>
		Unknown = 0,
		OkToUpload = 1,
		NotAuthorised = 2,
		SubscribtionExpired = 3,
		ServiceTemporarilyDown = 4,
		CannotConnect = 5
	}
}
