using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    /// <summary>
    /// Moves starters from the cloud service into the payroll and reports their state back.
    /// </summary>
    public interface IImportStarterController : IBaseController
    {
        /// <summary>
        /// Adds a starter to the payroll
        /// </summary>
        /// <param name="employee"></param>
        /// <returns></returns>
        Task<IResult<bool>> ImportStarterToPayrollAsync(PersonDto employee);

        /// <summary>
        /// Confirms starter details to the cloud service, if employee changes are detected then a waiting status is applied to starter 
        /// until user has approved these updates.
        /// </summary>
        /// <param name="authenticationToken">authentication</param>
        /// <param name="employees">employees</param>
        Task<IResult<IList<IUploadResult>>> UploadStartersToServiceAsync(string authenticationToken, IList<PersonDto> employees);

        /// <summary>
        /// Sends the status to the cloud
        /// </summary>
        /// <param name="authenticationToken"></param>
        /// <param name="statusUpdates"></param>
        /// <returns></returns>
        Task<IResult> UploadStatusToServiceAsync(string authenticationToken, IList<StarterLeaverStatusDto> statusUpdates);
    }
}
