using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
    /// <summary>
    /// Operations for the sql cache table
    /// </summary>
    public interface ICacheOperations
    {
        /// <summary>
        /// Checks whether the Payslip table exists
        /// </summary>
        /// <returns>True if it does</returns>
        bool DoesPayslipCacheExist();

        /// <summary>
        /// Checks whether the Payslip table contains a specific payslip id
        /// </summary>
        /// <param name="Id">The id of the payslip</param>
        /// <returns>true if the id exists</returns>
        bool IsPayslipInCache(string Id);

        /// <summary>
        /// Adds the payslip given to the cache
        /// </summary>
        /// <param name="payslip"></param>
        void AddPayslipToCache(Payslip payslip);

        /// <summary>
        /// Adds the payslips given to the cache
        /// </summary>
        /// <param name="payslips"></param>
        void AddPayslipsToCache(IEnumerable<Payslip> payslips);


        /// <summary>
        /// Checks whether the P60 table exists
        /// </summary>
        /// <returns>True if it does</returns>
        bool DoesP60CacheExist();

        /// <summary>
        /// Checks whether the P60 table contains a specific P60 id
        /// </summary>
        /// <param name="Id">The id of the P60</param>
        /// <returns>true if the id exists</returns>
        bool IsP60InCache(string Id);

        /// <summary>
        /// Adds the P60 given to the cache
        /// </summary>
        /// <param name="p60"></param>
        void AddP60ToCache(P60 p60);

        /// <summary>
        /// Adds the P60s given to the cache
        /// </summary>
        /// <param name="p60s"></param>
        void AddP60sToCache(IEnumerable<P60> p60s);
    }
}
