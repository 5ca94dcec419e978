/*
 * MediatR request for the online reports employees; it carries no parameters.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using MediatR;

	public class GetOnlineReportsEmployeesRequest : IRequest<GetOnlineReportsEmployeesResponse>
	{
		public GetOnlineReportsEmployeesRequest()
		{
		}
	}
}
