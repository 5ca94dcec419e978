/*
 * Parameterless query for the online reports employees; it carries no inputs of its own.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

    public class GetOnlineReportsEmployeesRequest : IRequest<GetOnlineReportsEmployeesResponse>
    {
    }
}
