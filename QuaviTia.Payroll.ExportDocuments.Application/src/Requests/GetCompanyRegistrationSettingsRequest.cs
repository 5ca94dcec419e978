/*
 * Parameterless query for the company's registration settings; it carries no data.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using Responses;

    public class GetCompanyRegistrationSettingsRequest : IRequest<GetCompanyRegistrationSettingsResponse>
    {
    }
}
