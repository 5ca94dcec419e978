namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// An enumeration of ESS services
	/// </summary>
	public enum EssServices
	{
		/// <summary>
		/// Payslips ESS Services
		/// </summary>
		Payslips = 0,
		/// <summary>
		/// Timesheets ESS Services
		/// </summary>
		Timesheets,
		/// <summary>
		/// Documents ESS Services
		/// </summary>
		Documents,
		/// <summary>
		/// HR ESS Services
		/// </summary>
		Hr,
		/// <summary>
		/// StarterIndicator ESS Services
		/// </summary>
		StartersLeavers,
		/// <summary>
		/// An unknown service
		/// </summary>
		Unknown
	}
}
