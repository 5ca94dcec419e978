using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Tax parameters repository contract, keyed by Guid through the generic repository interfaces.
    /// </summary>
    public interface ITaxParametersRepository : IRepository<TaxParameters>, IRepository<TaxParameters, Guid>, IReadRepository<TaxParameters, Guid>
    {
    }
}
