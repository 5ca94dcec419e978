/*
 * Sends a partial employee update to its own repository rather than the person repository. The two
 * methods report success differently. Execute passes the repository's bool through, while
 * ExecuteAsync turns a returned count into a bool.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands
{
    using System.Threading.Tasks;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    /// <summary>
    /// For patching only a small part of the person table - not entire person object
    /// </summary>
    public class PatchPersonCommand : IBaseCommand
    {
        private readonly IEmployeeUpdateRepository _repository;

        public PatchPersonCommand(IEmployeeUpdateRepository repository)
        {
            _repository = repository;
        }

        public bool Execute(EmployeeUpdate employeeUpdate)
        {
            return _repository.Update(employeeUpdate);
        }

        public async Task<bool> ExecuteAsync(EmployeeUpdate employeeUpdate)
        {
            // A returned 0 gives false; 1 or more gives true.
            return await _repository.UpdateAsync(employeeUpdate) > 0;
        }
    }
}
