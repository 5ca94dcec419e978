/*
 * MediatR request to set company registration settings; it carries no data.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Employees.HR.Domain;

	public class SetCompanyRegistrationSettingsRequest : IRequest<SetCompanyRegistrationSettingsResponse>
    {
    }
}
