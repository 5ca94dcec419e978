/*
 * Contract for clearing the import cache, returning a non-generic IResult, so no value comes back.
 */
using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IFileController : IBaseController
    {
        Task<IResult> DeleteImportCache();
    }
}
