/*
 * Looks up the payroll record for the request person's Id and, when one exists, passes it with the
 * request's token to the synchroniser's CompareAndPushToErmAsync. A missing payroll record
 * succeeds with no push and no UpdatedPerson. A failed push is logged as a warning and fails the
 * response with the synchroniser's messages, and any exception fails it with the exception
 * message. The import cache is not touched here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Sets the HR service's record of the employee back to the payroll record, so the rejected
    /// update is undone there; removing it from the import cache is the caller's next step.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollHandler : IRequestHandler<RejectEmployeeUpdateToPayrollRequest, RejectEmployeeUpdateToPayrollResponse>
    {
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly IErmEmployeeSynchroniser _ermEmployeeSynchroniser;
        private readonly ILogger<RejectEmployeeUpdateToPayrollHandler> _logger;

        public RejectEmployeeUpdateToPayrollHandler(GetPersonListQuery getPersonListQuery, IErmEmployeeSynchroniser ermEmployeeSynchroniser, ILogger<RejectEmployeeUpdateToPayrollHandler> logger)
        {
            _getPersonListQuery = getPersonListQuery;
            _ermEmployeeSynchroniser = ermEmployeeSynchroniser;
            _logger = logger;
        }

        public async Task<RejectEmployeeUpdateToPayrollResponse> Handle(RejectEmployeeUpdateToPayrollRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // FirstOrDefault checks the Id again, so only a record with exactly that Id is
                // used, the first one if several come back.
                Person payrollEmployee = _getPersonListQuery.WithUuids(new List<Guid> { request.Person.Id }).Execute().FirstOrDefault(p => p.Id == request.Person.Id);
                if (payrollEmployee == null)
                {
                    // Nothing in payroll to set the service back to: the update is simply dropped.
                    return new RejectEmployeeUpdateToPayrollResponse { Succeeded = true };
                }

                IResult ermSyncResult = await _ermEmployeeSynchroniser.CompareAndPushToErmAsync(payrollEmployee, request.AuthenticationToken);
                if (!ermSyncResult.Succeeded)
                {
                    // Logged with the employee Id so a failed push can be traced; the
                    // null-conditional lets the handler run without a logger.
                    _logger?.LogWarning("ERM update failed for Employee Id: {Id}. Messages: {Messages}", payrollEmployee.Id, string.Join("; ", ermSyncResult.Messages));
                    return BaseResponse.Fail<RejectEmployeeUpdateToPayrollResponse>(ermSyncResult.Messages);
                }

                // UpdatedPerson is set only on this path, to the payroll record that was pushed.
                return new RejectEmployeeUpdateToPayrollResponse { Succeeded = true, UpdatedPerson = payrollEmployee };
            }
            catch (Exception ex)
            {
                // Only the exception message is returned, and unlike a failed push it is not
                // logged here.
                return BaseResponse.Fail<RejectEmployeeUpdateToPayrollResponse>(ex.Message);
            }
        }
    }
}
