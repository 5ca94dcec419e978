/*
 * Settable export settings: the target environment, an HR portal URL and a nested context object.
 */
using System;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IExportDocumentsContext
	{
		EnvironmentType Environment { get; set; }
		string HRPortalUrl { get; set; }
		ISolviVanContext SolviVanContext { get; set; }
	}
}
