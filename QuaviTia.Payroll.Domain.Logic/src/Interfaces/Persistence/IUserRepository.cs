using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Payroll user repository contract, keyed by Guid through the generic repository interfaces.
    /// </summary>
    public interface IUserRepository : IRepository<User>, IRepository<User, Guid>, IReadRepository<User, Guid>
    {
    }
}
