/*
 * Wraps a collection of online reports employees as a MediatR request answered by
 * SetOnlineReportsEmployeesResponse. The constructor stores the collection as given, without
 * checks.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class SetOnlineReportsEmployeesRequest : IRequest<SetOnlineReportsEmployeesResponse>
{
	public SetOnlineReportsEmployeesRequest(ICollection<OnlineReportsEmployee> employees)
	{
		Employees = employees;
	}

	public ICollection<OnlineReportsEmployee> Employees { get; }
}
