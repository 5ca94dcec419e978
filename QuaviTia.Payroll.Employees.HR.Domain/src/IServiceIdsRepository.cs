/*
 * Stores ServiceIds entries keyed by Guid and exposes a single tenant identifier.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using System;

    public interface IServiceIdsRepository : IRepository<ServiceIds, Guid>, IReadRepository<ServiceIds, Guid>
    {
        Guid GetTenantId();
    }
}
