/*
 * Empty MediatR request that triggers recording the company import watermark.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddCompanyImportWatermarkRequest : IRequest<AddCompanyImportWatermarkResponse>
    {
    }
}
