using SDK.API.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;

namespace ExportDocuments.AppServices.Interfaces
{
    /// <summary>
    /// Operations for Historical Payslips
    /// </summary>
    public interface IHistoricalOperations
    {
        /// <summary>
        /// Gets the historical payslips for employees.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns></returns>
        IResult<HistoricalPayslipsEmployeeCollection> HistoricalPayslipsEmployees(HistoricalPayslipsQuery query);
    }
}
