using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// Payslips on the online service and its payslip settings.
    /// </summary>
    public interface IEssPayslipOperations
    {
        /// <summary>
        /// Inserts new payslips; on a conflict the data holds the payslips already there.
        /// </summary>
        Task<IResult<IList<OnlinePayslip>>> InsertPayslipsAsync(string companyId, IList<OnlinePayslip> payslips, bool suppressEmail, bool suppressNotification, string authorisationToken);

        /// <summary>
        /// Updates payslips; the data holds the payslips the service does not have.
        /// </summary>
        Task<IResult<IList<OnlinePayslip>>> UpdatePayslipsAsync(string companyId, IList<OnlinePayslip> payslips, bool suppressEmail, string authorisationToken);

        Task<IResult<PayslipSettings>> GetPayslipSettingsAsync(string companyId, string authorisationToken);

        Task<IResult<PayslipSettings>> UpdatePayslipSettingsAsync(string companyId, PayslipSettings settings, string authorisationToken);
    }
}
