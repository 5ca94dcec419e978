/*
 * Contract for reading a watermark's DateTime by key, null when absent or the key is blank.
 */
using System;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application.Queries
{
    public interface IGetWatermarkQuery : QuaviTia.Common.Domain.Logic.Interfaces.Persistence.IBaseQuery
    {
        DateTime? Execute(string key);
        Task<DateTime?> ExecuteAsync(string key);
    }
}
