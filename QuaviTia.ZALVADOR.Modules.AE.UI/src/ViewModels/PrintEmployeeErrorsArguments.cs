/*
 * Carries the provider name, general error messages and employees in error into
 * PrintEmployeeErrorsViewModel, which builds its report from all three.
 */
using System.Collections.Generic;
using AE.UI.Wrappers;

namespace AE.UI.ViewModels
{
	internal class PrintEmployeeErrorsArguments
	{

		public IEnumerable<string> GeneralErrors;
		public string ProviderName = "";
		public List<ExportEmployeeWrapper> EmployeesInError = new List<ExportEmployeeWrapper>();

		/// <summary>
		/// The constructor replaces all three field defaults with the values passed in.
		/// </summary>
		public PrintEmployeeErrorsArguments(string providerName, IEnumerable<string> generalErrors, List<ExportEmployeeWrapper> employeesInError)
		{
			GeneralErrors = generalErrors;
			ProviderName = providerName;
			EmployeesInError = employeesInError;
		}
	}
}
