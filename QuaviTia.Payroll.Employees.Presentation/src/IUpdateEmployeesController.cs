using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentValidation.Results;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Syncs employee detail changes between the cloud service, the local cache and the payroll.
    /// </summary>
    public interface IUpdateEmployeesController : IBaseController
    {
        IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);
        IResult<int> Count();
        /// <summary>
        /// Returns one upload result for each employee sent.
        /// </summary>
        Task<IResult<IList<IUploadResult>>> UpdateEmployeesInServiceAsync(string authenticationToken, IList<PersonDto> employees);
        Task<IResult> UploadStatusToServiceAsync(string authenticationToken, IList<StarterLeaverStatusDto> statusDto);

        /// <summary>
        /// This is called when the controller is being used without having the whole of aDotNet ioc/data access initialised i.e used by Setup
        /// Will get and cache starters generated from Add Employee screen or Leavers from the web add employee and return nothing
        /// using null shared presentation item which in result app is handled internally in app code rather than a cached retrieval in Add starter/leavers screens.
        /// </summary>
        /// <param name="authenticationToken"></param>
        /// <returns></returns>
        Task<IResult> GetAndCacheUpdatedEmployeesFromServiceAsync(string authenticationToken);

        /// <summary>
        /// Returns a FluentValidation result, unlike the string used by the starter and leaver
        /// versions.
        /// </summary>
        IResult<ValidationResult> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee,
            PersonDto payrollEmployee = null);

        /// <summary>
        /// Applying an update and rejecting one both return employee identifiers and both need the
        /// service token.
        /// </summary>
        Task<IResult<IList<int>>> ImportEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updates);
        Task<IResult<IList<int>>> RejectEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updatesToReject);

        /// <summary>
        /// Validate payroll employee changes before updating update cache
        /// </summary>
        /// <param name="personDto"></param>
        /// <returns></returns>
        IResult<ICollection<IValidationResultHolder>> ValidateEmployeeUpdate(PersonDto personDto);
    }
}
