/*
 * Turns a batch of cached absences into payroll absences and reports which of them were stored.
 * Each non-null cache item is mapped through AutoMapper and the mapped list goes to the import
 * command. The records the command returns are then matched back to the cache items by Id. The
 * response starts out successful and empty, and only a thrown exception sets Succeeded to false; a
 * partial import still counts as a success and gets an explanatory message.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ImportAbsencesToPayrollAsyncHandler : IRequestHandler<ImportAbsencesToPayrollAsyncRequest, ImportAbsencesToPayrollAsyncResponse>
    {
        /// <summary>
        /// The records this command returns are treated as the stored ones, and their Ids decide
        /// which cache items the response reports.
        /// </summary>
        private readonly ImportEmployeeAbsencesToPayrollCommand _importEmployeeAbsencesToPayrollCommand;
        private readonly IMapper _mapper;

        public ImportAbsencesToPayrollAsyncHandler(
            ImportEmployeeAbsencesToPayrollCommand importEmployeeAbsencesToPayrollCommand,
            IMapper mapper)
        {
            _importEmployeeAbsencesToPayrollCommand = importEmployeeAbsencesToPayrollCommand;
            _mapper = mapper;
        }

        public async Task<ImportAbsencesToPayrollAsyncResponse> Handle(
            ImportAbsencesToPayrollAsyncRequest request,
            CancellationToken cancellationToken)
        {
            var response = new ImportAbsencesToPayrollAsyncResponse
            {
                ImportedEmployeeAbsences = new List<CacheEmployeeAbsence>(),
                Succeeded = true,
            };

            try
            {
                if (request.EmployeeAbsencesToImport == null || request.EmployeeAbsencesToImport.Count == 0)
                {
                    return response;
                }

                // Null entries are dropped before mapping, so domainAbsences can be shorter than
                // the request list.
                List<PayrollEmployeeAbsence> domainAbsences = request.EmployeeAbsencesToImport
                    .Where(a => a != null)
                    .Select(a => _mapper.Map<PayrollEmployeeAbsence>(a))
                    .ToList();

                if (domainAbsences.Count == 0)
                {
                    return response;
                }

                var persisted = await _importEmployeeAbsencesToPayrollCommand.ExecuteAsync(domainAbsences);
                // A HashSet gives constant-time membership tests below. The matching only works if
                // each mapped record keeps the Id of its cache item, because persisted Ids are
                // compared directly against cache Ids.
                var persistedIds = new HashSet<Guid>(persisted.Select(p => p.Id));

                response.ImportedEmployeeAbsences.AddRange(
                    request.EmployeeAbsencesToImport.Where(c => persistedIds.Contains(c.Id)));

                // Example: 5 requested items with 1 null give 4 mapped ones. If 3 come back
                // persisted, 3 cache items are reported and the one missing Id adds "Skipped 1
                // absence(s)", while Succeeded stays true.
                if (response.ImportedEmployeeAbsences.Count != domainAbsences.Count)
                {
                    var skipped = domainAbsences.Where(d => !persistedIds.Contains(d.Id)).Select(d => d.Id).ToList();
                    if (skipped.Count > 0)
                    {
                        response.Messages.Add($"Skipped {skipped.Count} absence(s) (duplicate or missing employee).");
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches a failure in mapping, in the command or in the matching. Any items
                // already added to ImportedEmployeeAbsences stay in the failed response.
                response.Succeeded = false;
                response.Messages.Add("Bulk absence import failed: " + ex.Message);
            }

            return response;
        }
    }
}
