using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces
{
    /// <summary>
    /// P60s on the online service.
    /// </summary>
    public interface IEssP60Operations
    {
        Task<IResult<IList<OnlineP60>>> GetRemoteP60sAsync(string companyId, string authorisationToken);

        /// <summary>
        /// Inserts new P60s; on a conflict the data holds the P60s already there.
        /// </summary>
        Task<IResult<IList<OnlineP60>>> InsertP60sAsync(string companyId, IList<OnlineP60> p60s, bool suppressEmail, bool suppressNotification, string authorisationToken);

        /// <summary>
        /// Updates P60s; the data holds the P60s the service does not have.
        /// </summary>
        Task<IResult<IList<OnlineP60>>> UpdateP60sAsync(string companyId, IList<OnlineP60> p60s, bool suppressEmail, string authorisationToken);
    }
}
