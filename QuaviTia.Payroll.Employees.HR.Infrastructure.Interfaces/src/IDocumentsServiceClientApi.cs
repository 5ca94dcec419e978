using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// An API for the Documents service.
    /// </summary>
    public interface IDocumentsServiceClientApi
    {
        /// <summary>
        /// Posts payslips given a tenant id.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="payslips">The list of payslips.</param>
        /// <param name="token">The authorization token.</param>
        /// <returns>A result containing the succeeded and failed payslips.</returns>
        Task<IResult<PayslipsResultDto>> PostPayslipsAsync(Guid tenantId, IList<OnlinePayslip> payslips, string token);

        /// <summary>
        /// Puts payslips given a tenant id.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="payslips">The list of payslips.</param>
        /// <param name="token">The authorization token.</param>
        /// <returns>A result containing the succeeded and failed payslips.</returns>
        Task<IResult<PayslipsResultDto>> PutPayslipsAsync(Guid tenantId, IList<OnlinePayslip> payslips, string token);

        /// <summary>
        /// Get the URL for a payslip file to be uploaded.
        /// </summary>
        /// <param name="payslip">online payslip with all relevant metadata required to generate file name and full path to S3 folder.</param>
        /// <param name="token">the authorization token.</param>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="isUpdate">If the payslip was updated rather than created</param>
        Task<IResult<string>> GetPayslipFileURL(OnlinePayslip payslip, string token, Guid tenantId, bool isUpdate);
        
        /// <summary>
        /// Posts p60s given a tenant id.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="p60s">The list of p60s.</param>
        /// <param name="authorisationToken">The authorization token.</param>
        /// <returns>A result containing the succeeded and failed p60s.</returns>
        Task<IResult<P60sResultDto>> PostP60sAsync(Guid tenantId, IList<OnlineP60> p60s, string authorisationToken);

        /// <summary>
        /// Puts p60s given a tenant id.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="p60s">The list of p60s.</param>
        /// <param name="authorisationToken">The authorization token.</param>
        /// <returns>A result containing the succeeded and failed p60s.</returns>
        Task<IResult<P60sResultDto>> PutP60sAsync(Guid tenantId, IList<OnlineP60> p60s, string authorisationToken);

        /// <summary>
        /// Get the URL for a p60 file to be uploaded.
        /// </summary>
        /// <param name="p60">An online p60 with all relevant metadata required to generate file name and full path to S3 folder.</param>
        /// <param name="token">the authorization token.</param>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="isUpdate">Whether the P60 has already been put in the DB.</param>
        Task<IResult<string>> GetP60FileURL(OnlineP60 p60, string token, Guid tenantId, bool isUpdate);
    }
}
