/*
 * Groups update outcomes into updated and failed lists, plus a separate list of upload results.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IUpdateResults
	{
		IList<IUpdateResult> Updated { get; }

		IList<IUpdateResult> Failed { get; }

		IList<IUploadResult> Uploaded { get; }
	}
}
