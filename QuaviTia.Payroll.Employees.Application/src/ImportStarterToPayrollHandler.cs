using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ImportStarterToPayrollHandler : IRequestHandler<ImportStarterToPayrollRequest, ImportStarterToPayrollResponse>
    {
        readonly AddEmployeeWatermarkCommand _addEmployeeWatermarkCommand;
        readonly AddPersonCommand _addPersoncommand;
        readonly DeleteEmployeesListCommand _deleteEmployeesListCommand;

        public ImportStarterToPayrollHandler(AddPersonCommand addPersoncommand
            , AddEmployeeWatermarkCommand addEmployeeWatermarkCommand
            , DeleteEmployeesListCommand deleteEmployeesListCommand
            )
        {
            _addPersoncommand = addPersoncommand;
            _addEmployeeWatermarkCommand = addEmployeeWatermarkCommand;
            _deleteEmployeesListCommand = deleteEmployeesListCommand;
        }

        /// <summary>
        /// The order is add to payroll, then record the watermark, then remove from the import
        /// cache; the starter leaves the cache only after the add succeeded. If the add fails,
        /// Succeeded stays false and the add's messages are copied into this response. If a
        /// later step throws, the person is already in payroll but may still be in the cache.
        /// </summary>
        public async Task<ImportStarterToPayrollResponse> Handle(ImportStarterToPayrollRequest request, CancellationToken cancellationToken)
        {
            ImportStarterToPayrollResponse response = new ImportStarterToPayrollResponse();
            try
            {
                var addResponse = await ImportStarterHelper.AddPersonToPayrollDatabase(_addPersoncommand, request.Person);
                if (addResponse.Succeeded)
                {
                    //Add to watermark
                    await _addEmployeeWatermarkCommand.ExecuteAsync(new List<Person> { request.Person },
                        WatermarkActionType.Import);
                    //Now remove it from import cache
                    await _deleteEmployeesListCommand.ExecuteAsync(new List<Person> { request.Person });
                    response.Succeeded = true;
                }
                else
                {
                    response.Messages.AddRange(addResponse.Messages);
                }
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
