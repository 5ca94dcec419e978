using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Syncs leavers between the cloud service, the local cache and the payroll.
    /// </summary>
    public interface ILeaverController : IBaseController
    {
        /// <summary>
        /// The optional date overrides the date used to select leavers.
        /// </summary>
        IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);
        IResult<int> Count();
        IResult Add(IEnumerable<PersonDto> personDtos);

        /// <summary>
        /// This is called when the controller is being used without having the whole of aDotNet ioc/data access initialised i.e used by Setup
        /// Will get and cache starters generated from Add Employee screen or Leavers from the web add employee and return nothing
        /// using null shared presentation item which in result app is handled internally in app code rather than a cached retrieval in Add starter/leavers screens.
        /// </summary>
        /// <param name="authenticationToken"></param>
        /// <returns></returns>
        Task<IResult> GetAndCacheLeaversFromServiceAsync(string authenticationToken);

        /// <summary>
        /// Returns the validation failures for a leaver before they are applied.
        /// </summary>
        IResult<ICollection<IValidationResultHolder>> ValidateLeaver(PersonDto personDto);

        /// <summary>
        /// The payroll employee is optional, and the result is a message string.
        /// </summary>
        IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null);

        /// <summary>
        /// Takes an authentication token, so making a leaver also talks to the cloud service.
        /// </summary>
        Task<IResult> MakeLeaver(string authenticationToken, PersonDto dto);

        /// <summary>
        /// Send a client list of custom template leaving statuses back to the cloud.
        /// </summary>
        /// <param name="authenticationToken"></param>
        /// <param name="statusDto"></param>
        /// <returns></returns>
        Task<IResult> UploadStatusToServiceAsync(string authenticationToken,
            IList<StarterLeaverStatusDto> statusDto);
    }
}
