namespace ExportDocuments.AppServices.Interfaces.Enums
{
	/// <summary>
	/// Validation errors
	/// </summary>
	public enum ValidationError
	{
		/// <summary>
		/// Numbers are explicit, so reordering members keeps their stored or compared values the
		/// same.
		/// </summary>
		InvalidDto = 0,
		InvalidSerialNo = 1,
		InvalidAccountNo = 2,
		InvalidStartDate = 3,
		InvalidEndDate = 4,
		NoEmployeeReferences = 5,
		InvalidQuery = 6,
		NoInternet = 7,
		UnableToBrowse = 8,
		CannotLaunchManagementConsole = 9,
		ConnectionError = 10,
		/// <summary>
		/// The company is missing, unknown to or refused by the service; no user or no data was
		/// given.
		/// </summary>
		CompanyNull = 11,
		CompanyDoesNotExist = 12,
		CompanyForbidden = 13,
		UserNeeded = 14,
		NullDto = 15,
		/// <summary>
		/// Other names callers give the errors above.
		/// </summary>
		PSN = InvalidSerialNo,
		SAN = InvalidAccountNo,
		LaunchBrowserFailed = UnableToBrowse,
		BrowserLaunchFailed = UnableToBrowse,
		ConnectionLost = ConnectionError
	}
}
