using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Commands;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Rejects one cached change: payroll is left as it is, the payroll record is handed back so the
    /// service can be set back to it, the change is marked Rejected and removed from the cache.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollHandler : IRequestHandler<RejectEmployeeUpdateToPayrollRequest, RejectEmployeeUpdateToPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly DeleteEmployeeUpdatesListCommand _deleteEmployeeUpdatesListCommand;

        public RejectEmployeeUpdateToPayrollHandler(GetPersonListQuery getPersonListQuery,
            DeleteEmployeeUpdatesListCommand deleteEmployeeUpdatesListCommand)
        {
            _getPersonListQuery = getPersonListQuery;
            _deleteEmployeeUpdatesListCommand = deleteEmployeeUpdatesListCommand;
        }

        public async Task<RejectEmployeeUpdateToPayrollResponse> Handle(RejectEmployeeUpdateToPayrollRequest request, CancellationToken cancellationToken)
        {
            // Succeeded is set true only once the change has left the cache.
            var response = new RejectEmployeeUpdateToPayrollResponse()
            {
                Succeeded = false
            };

            try
            {
                var payrollPerson = _getPersonListQuery.WithUuids(new List<Guid> { request.Person.Id }).Execute()
                    .FirstOrDefault(p => p.Id == request.Person.Id);

                if (payrollPerson != null)
                {
                    // As on import, the cache update id travels on the payroll record.
                    payrollPerson.EmployeeUpdateId = request.Person.EmployeeUpdateId;
                }

                response.UpdatedPerson = payrollPerson;

                //Rejected status
                response.StatusList.Add(new StarterLeaverStatus()
                {
                    StarterLeaverId = request.Person.EmployeeUpdateId,
                    StatusType = StatusTypes.EmployeeUpdate,
                    Status = States.Rejected
                });

                response.Succeeded = await _deleteEmployeeUpdatesListCommand.ExecuteAsync(new List<Guid> { request.Person.EmployeeUpdateId });
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.AddRange(ex.Messages());
            }

            return response;
        }
    }
}
