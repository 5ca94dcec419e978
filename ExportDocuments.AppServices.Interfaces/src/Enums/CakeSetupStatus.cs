namespace ExportDocuments.AppServices.Interfaces.Enums
{
	/// <summary>
	/// The setup status of the cake service
	/// </summary>
	public enum CakeSetupStatus
	{
		/// <summary>
		/// NotStarted is 0, so a default value means setup has not begun.
		/// </summary>
		NotStarted = 0,
		InProgress = 1,
		Complete = 2,
		Error = 3,
		/// <summary>
		/// Other names callers give these states.
		/// </summary>
		Started = InProgress,
		Pending = InProgress,
		Completed = Complete,
		Errored = Error,
		Failed = Error
	}
}
