using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Shared.Domain
{
    /// <summary>
    /// The company's name and address, as the company address table holds them.
    /// </summary>
    public interface ICompanyAddressRepository : IRepository<Company>, IReadRepository<Company, Guid>
    {
    }
}
