/*
 * Declares the company-level data access used here: the company itself, plus cost centres and
 * departments. Each of these can be fetched in full or filtered to a list of identifiers.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Interfaces.DataProxies.Navigation;
using ImportTimesheets.DomainServices.Projections;
using SDK.CrossCutting;

namespace ImportTimesheets.DomainServices.Interfaces.DataProxies
{
	//--------------------------------------------------------------------------------------------
	public interface IImportTimesheetsServicesDataProxy : IDataProxy
	{
		Company GetCompany();

		ICollection<CostCentre> GetCostCentres();
		/// <summary>
		/// Narrows the result to cost centres whose identifiers are in the given list.
		/// </summary>
		ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids);

		ICollection<Department> GetDepartments();
		ICollection<Department> GetDepartments(List<IIdentifier> departmentUids);
	}
}
