/*
 * Empty MediatR request asking for the company import watermarks.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetCompanyImportWatermarkRequest : IRequest<GetCompanyImportWatermarkResponse>
    {
    }
}
