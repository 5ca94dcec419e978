/*
 * Contract for controlling activity locks and reading activity records; every call returns an
 * IResult wrapper, the lock changes asynchronously with a bool result, the activity list
 * synchronously.
 */
using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IActivityController : IBaseController
    {
        Task<IResult<bool>> AddGlobalLockAsync();

        Task<IResult<bool>> AddThirdPartyGlobalLockAsync();

        IResult<IList<ActivityDto>> GetAll();

        Task<IResult<bool>> RemoveGlobalLockAsync();

        Task<IResult<bool>> RemoveLocksAsync(string username);
    }
}
