using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Manages people held in the local import cache, including starters and leavers.
    /// </summary>
    public interface IImportCachePersonController : IBaseController
    {
        IResult<IList<PersonDto>> Get();
        /// <summary>
        /// Takes a concrete List, unlike the other members, which take IList.
        /// </summary>
        IResult<bool> Add(List<PersonDto> peopleToAdd);

        IResult<IList<PersonDto>> GetStarters();

        IResult<int> GetStartersCount();

        /// <summary>
        /// Removes the given employees from the cache.
        /// </summary>
        Task<IResult<bool>> DeleteAsync(IList<PersonDto> employees);

        /// <summary>
        /// Count of people who are leaving and who are in the cache
        /// </summary>
        IResult<int> GetLeaversCount();

        /// <summary>
        /// Get all leavers currently in the cache
        /// </summary>
        IResult<IList<PersonDto>> GetLeavers();
    }
}
