using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Leaver repository contract, keyed by the employee's Guid through the generic repository interfaces.
    /// </summary>
    public interface ILeaverRepository : IRepository<Leaver>, IRepository<Leaver, Guid>, IReadRepository<Leaver, Guid>
    {
    }
}
