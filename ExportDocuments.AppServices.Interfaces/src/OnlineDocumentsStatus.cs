namespace ExportDocuments.AppServices.Interfaces
{
    /// <summary>
    /// Per-document state for an online document upload. Values are implicit, starting at Ok = 0,
    /// so adding a member anywhere but the end changes the stored numbers.
    /// </summary>
    public enum OnlineDocumentsStatus
	{
		Ok,
		Error,
		Pending,
		Published,
		Cancelled,
		/// <summary>
		/// A document that failed validation, one being uploaded, one with errors, one imported.
		/// </summary>
		Failed,
		InProgress,
		HasErrors,
		Imported,
		/// <summary>
		/// Other names callers give the states above.
		/// </summary>
		Cancel = Cancelled,
		Ready = Ok,
		Valid = Ok,
		Success = Published,
		ValidationError = Failed
    }
}
