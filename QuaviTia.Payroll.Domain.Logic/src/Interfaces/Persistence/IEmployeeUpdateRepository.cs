using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using System;

namespace QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Employee update repository contract, keyed by the employee's Guid through the generic repository interfaces.
    /// </summary>
    public interface IEmployeeUpdateRepository : IRepository<EmployeeUpdate>, IRepository<EmployeeUpdate, Guid>, IReadRepository<EmployeeUpdate, Guid>
    {
    }
}
