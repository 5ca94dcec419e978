using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Employee import watermark repository contract, keyed by Guid through the generic repository interfaces.
    /// </summary>
    public interface IEmployeeWatermarkRepository : IRepository<EmployeeWatermark>, IRepository<EmployeeWatermark, Guid>, IReadRepository<EmployeeWatermark, Guid>
    {
    }
}
