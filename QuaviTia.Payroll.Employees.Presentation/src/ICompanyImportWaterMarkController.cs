/*
 * Declares a controller contract that lists company watermark records and adds one asynchronously
 * without arguments.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public interface ICompanyImportWaterMarkController : IBaseController
    {
        IResult<IList<CompanyWatermarkDto>> Get();
        Task<IResult<bool>> AddAsync();
    }
}
