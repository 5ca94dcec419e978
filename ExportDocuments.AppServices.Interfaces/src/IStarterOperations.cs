namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for Payroll Starters and Leavers
	/// </summary>
	public interface IStarterOperations
	{
		/// <summary>
		/// Registers the Payroll Starters and Leavers.
		/// </summary>
		void RegisterStartersAndLeavers(bool suppressEmail);
	}
}
