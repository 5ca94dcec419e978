/*
 * Imports a request's cached absences into payroll one at a time. Each absence is mapped to a
 * payroll absence, and the import command runs on it. Failures are handled per absence: the error
 * text goes into the response messages and Succeeded drops to false, but the loop moves on to the
 * next absence. Successful absences are collected, so the caller can tell which ones reached
 * payroll.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{
    public class ImportAbsencesToPayrollAsyncHandler : IRequestHandler<ImportAbsencesToPayrollAsyncRequest, ImportAbsencesToPayrollAsyncResponse>
    {
        private readonly ImportEmployeeAbsencesToPayrollCommand _importEmployeeAbsencesToPayrollCommand;
        private readonly IMapper _mapper;

        public ImportAbsencesToPayrollAsyncHandler(ImportEmployeeAbsencesToPayrollCommand importEmployeeAbsencesToPayrollCommand,
            IMapper mapper)
        {
            _importEmployeeAbsencesToPayrollCommand = importEmployeeAbsencesToPayrollCommand;
            _mapper = mapper;
        }

        public async Task<ImportAbsencesToPayrollAsyncResponse> Handle(
            ImportAbsencesToPayrollAsyncRequest request,
            CancellationToken cancellationToken)
        {
            // Starts as succeeded, and any single failure flips it, so an empty absence list gives
            // a successful, empty response.
            var response = new ImportAbsencesToPayrollAsyncResponse()
            {
                ImportedEmployeeAbsences = new List<CacheEmployeeAbsence>(),
                Succeeded = true
            };

            foreach (var absence in request.EmployeeAbsencesToImport)
            {
                try
                {
                    var payrollAbsence = _mapper.Map<PayrollEmployeeAbsence>(absence);
                    await _importEmployeeAbsencesToPayrollCommand.ExecuteAsync(payrollAbsence);
                    // Added only after the command returns, so an absence whose mapping or import
                    // throws is never listed as imported.
                    response.ImportedEmployeeAbsences.Add(absence);
                }
                catch (Exception e)
                {
                    response.Messages.Add($"Employee absence: {absence.Id} with employment ID: {absence.EmploymentId} could not be imported into Payroll. " + e.Message);
                    response.Succeeded = false;
                }
            }

            return response;
        }
    }
}
