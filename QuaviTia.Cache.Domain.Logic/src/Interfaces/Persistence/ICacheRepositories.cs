using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using System;
using System.Collections.Generic;

namespace QuaviTia.Cache.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// The Person Repository is required for Import functionality.  The Import functionality relies on being able
    /// to test for the existence of persons and to store them into a cache.
    /// </summary>
    public interface ICacheEmployeeRepository: IRepository<Person>
    {
        /// <summary>
        /// Takes the whole batch in one call, beside the single-item members of IRepository.
        /// </summary>
        void Add(IList<Person> entities);

        /// <summary>
        /// Looks up by Id alone, so an employee whose other fields differ still counts as stored.
        /// </summary>
        bool Exists(Guid id);
    }

    /// <summary>
    /// Mirrors ICacheEmployeeRepository for EmployeeUpdate records.
    /// </summary>
    public interface ICacheEmployeeUpdateRepository : IRepository<EmployeeUpdate>
    {
        void Add(IList<EmployeeUpdate> entities);

        bool Exists(Guid id);
    }
}
