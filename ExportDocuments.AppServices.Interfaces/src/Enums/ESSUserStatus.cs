namespace ExportDocuments.AppServices.Interfaces.Enums
{
	/// <summary>
	/// The status of a user in the ESS service
	/// </summary>
	public enum ESSUserStatus
	{
		/// <summary>
		/// Marks what a sync must do with each user: keep them, add them or remove them.
		/// </summary>
		ExistsInService = 0,
		AddToService = 1,
		DeleteFromService = 2,
		/// <summary>
		/// Other names callers give these states.
		/// </summary>
		ACTIVE = ExistsInService,
		Existing = ExistsInService,
		New = AddToService,
		Removed = DeleteFromService
	}
}
