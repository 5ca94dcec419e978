using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Company import watermark repository contract, keyed by Guid through the generic repository interfaces.
    /// </summary>
    public interface ICompanyWatermarkRepository : IRepository<CompanyWatermark>, IRepository<CompanyWatermark, Guid>, IReadRepository<CompanyWatermark, Guid>
    {
    }
}
