/*
 * MediatR request for company registration settings; it carries no parameters.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetCompanyRegistrationSettingsRequest : IRequest<GetCompanyRegistrationSettingsResponse>
    {
    }
}
