using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Access right repository contract, keyed by Guid through the generic repository interfaces.
    /// </summary>
    public interface IAccessRightRepository : IRepository<AccessRight>, IRepository<AccessRight, Guid>, IReadRepository<AccessRight, Guid>
    {
    }
}
