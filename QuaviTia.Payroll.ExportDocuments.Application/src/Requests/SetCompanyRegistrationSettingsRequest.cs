/*
 * Parameterless command to set company registration settings; it carries no values.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using Responses;

    public class SetCompanyRegistrationSettingsRequest : IRequest<SetCompanyRegistrationSettingsResponse>
    {
    }
}
