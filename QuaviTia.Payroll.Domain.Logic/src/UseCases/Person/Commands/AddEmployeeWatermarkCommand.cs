/*
 * Records one watermark row per given employee, tagged with the action type and the current UTC
 * time, through the watermark repository. The sync and async methods do the same work. The bool
 * result only says whether any employees were supplied, not whether storing succeeded.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class AddEmployeeWatermarkCommand : IBaseCommand
    {
        private readonly IEmployeeWatermarkRepository _repository;

        public AddEmployeeWatermarkCommand(IEmployeeWatermarkRepository repository)
        {
            _repository = repository;
        }

        public virtual bool Execute(IList<Core.Model.Person> employees, WatermarkActionType actionType)
        {
            // A null or empty list gives false and writes nothing.
            if (employees == null || !employees.Any()) return false;
            foreach (var employee in employees)
            {
                // Each row gets a fresh Guid and its own timestamp, so rows from one call can
                // differ slightly in ActionDate.
                _repository.Add(new EmployeeWatermark() { Id = Guid.NewGuid(), EmployeeId = employee.Id, ActionType = actionType, ActionDate = DateTime.Now.ToUniversalTime() });
            }
            return true;
        }

        public virtual async Task<bool> ExecuteAsync(IList<Core.Model.Person> employees, WatermarkActionType actionType)
        {
            if (employees == null || !employees.Any()) return false;
            foreach (var employee in employees)
            {
                // Adds are awaited one after another, not run in parallel.
                await _repository.AddAsync(new EmployeeWatermark() { Id = Guid.NewGuid(), EmployeeId = employee.Id, ActionType = actionType, ActionDate = DateTime.Now.ToUniversalTime() });
            }
            return true;
        }
    }
}
