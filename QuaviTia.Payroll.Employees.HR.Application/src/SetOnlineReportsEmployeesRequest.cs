/*
 * Request to set the online reports employees; it holds the caller's collection itself, so later
 * changes to that collection are visible through it.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class SetOnlineReportsEmployeesRequest : IRequest<SetOnlineReportsEmployeesResponse>
	{
		public SetOnlineReportsEmployeesRequest(ICollection<OnlineReportsEmployee> employees)
		{
			this.Employees = employees;
		}

		public ICollection<OnlineReportsEmployee> Employees { get; }
	}
}
