using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Syncs starters between the cloud service, the local cache and the payroll.
    /// </summary>
    public interface IStarterController : IBaseController
    {
        /// <summary>
        /// The optional date overrides the date used to select starters.
        /// </summary>
        IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);
        IResult<int> Count();

        /// <summary>
        /// Adds the given people as starters.
        /// </summary>
        IResult<bool> Add(IEnumerable<PersonDto> person);

        /// <summary>
        /// This is called when the controller is being used without having the whole of aDotNet ioc/data access initialised i.e used by Setup
        /// Will get and cache starters generated from Add Employee screen or Leavers from the web add employee and return nothing
        /// using null shared presentation item which in result app is handled internally in app code rather than a cached retrieval in Add starter/leavers screens.
        /// </summary>
        /// <param name="authenticationToken"></param>
        /// <returns></returns>
        Task<IResult> GetAndCacheStartersFromServiceAsync(string authenticationToken);

        /// <summary>
        /// Compares a cached employee against its payroll record. The payroll record is optional.
        /// </summary>
        IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee,
            PersonDto payrollEmployee = null);
    }
}
