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
		Unknown,
		/// <summary>
		/// Company services of the portal and the services an employee is registered for.
		/// </summary>
		Payslip,
		Payroll,
		PayrollGroup,
		CakeHRInvitation,
		EmployerPortalInvitation,
		MyDetails,
		P60s,
		P11d,
		WorkplaceViewWithPayroll,
		/// <summary>
		/// Other names callers give the services above.
		/// </summary>
		Docs = Documents,
		Starters = StartersLeavers,
		Unspecified = Unknown,
		Cake = Hr,
		OnlinePayslips = Payslips,
		OnlineTimesheets = Timesheets,
		OnlineDocuments = Documents,
		OnlineStarters = StartersLeavers
	}
}
