/*
 * Applies one reviewed employee update to payroll, clears it from the cache, and returns the
 * refreshed person and status entries. The update is patched into payroll, the person is re-read
 * by Id, and then the cache entry is deleted. Only after that delete succeeds are other cached
 * updates found by the person's Id marked PreApproved and deleted too. Succeeded starts false and
 * becomes true only at the end of that chain, so any earlier failure returns false with no
 * message.
 */
using AutoMapper;
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Commands;
using QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Queries;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Commands;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ImportEmployeeUpdateToPayrollHandler : IRequestHandler<ImportEmployeeUpdateToPayrollRequest, ImportEmployeeUpdateToPayrollResponse>
    {
        private readonly PatchPersonCommand _patchPersonCommand;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly DeleteEmployeeUpdatesListCommand _deleteEmployeeUpdatesListCommand;
        private readonly GetEmployeeUpdatesListQuery _getEmployeeUpdatesQuery;
        private readonly IMapper _mapper;

        public ImportEmployeeUpdateToPayrollHandler(PatchPersonCommand patchPersonCommand,
            GetPersonListQuery getPersonListQuery,
            DeleteEmployeeUpdatesListCommand deleteEmployeeUpdatesListCommand,
            GetEmployeeUpdatesListQuery getEmployeeUpdatesQuery,
            IMapper mapper)
        {
            _patchPersonCommand = patchPersonCommand;
            _getPersonListQuery = getPersonListQuery;
            _deleteEmployeeUpdatesListCommand = deleteEmployeeUpdatesListCommand;
            _getEmployeeUpdatesQuery = getEmployeeUpdatesQuery;
            _mapper = mapper;
        }

        public async Task<ImportEmployeeUpdateToPayrollResponse> Handle(ImportEmployeeUpdateToPayrollRequest request, CancellationToken cancellationToken)
        {
            var response = new ImportEmployeeUpdateToPayrollResponse()
            {
                Succeeded = false
            };

            try
            {
                // request.Person is mapped to an EmployeeUpdate for the patch here and mapped
                // again for the cache delete below.
                var empUpdate = _mapper.Map<EmployeeUpdate>(request.Person);
                var success = await _patchPersonCommand.ExecuteAsync(empUpdate);
                
                if (success)
                {
                    // The person is re-read so the response carries payroll's stored state after
                    // the patch, not the request's copy.
                    var updatedPerson = _getPersonListQuery.WithUuids(new List<Guid> {request.Person.Id}).Execute()
                        .FirstOrDefault();

                    if (updatedPerson != null)
                    {
                        // The re-read record is tagged with the id of the cache update it came
                        // from.
                        updatedPerson.EmployeeUpdateId = request.Person.EmployeeUpdateId;
                        response.UpdatedPerson = updatedPerson;

                        //Accepted status
                        response.StatusList = new List<StarterLeaverStatus>()
                        {
                            new StarterLeaverStatus()
                            {
                                // The status is keyed by the cache update id, so the caller can
                                // mark that update Accepted.
                                StarterLeaverId = request.Person.EmployeeUpdateId,
                                StatusType = StatusTypes.EmployeeUpdate,
                                Status = States.Accepted
                            }
                        };

                        // If this delete returns false, the response keeps its Accepted status and
                        // updated person, but Succeeded stays false.
                        if (await _deleteEmployeeUpdatesListCommand.ExecuteAsync(new List<EmployeeUpdate>
                            {_mapper.Map<EmployeeUpdate>(request.Person)}))
                        {
                            //Any duplicate updates to the same employments will be 'accepted' and not transferred
                            var duplicateUpdates = await _getEmployeeUpdatesQuery.WithEmploymentId(request.Person.Id).ExecuteAsync();
                            // Each remaining cached update returned for the person's Id gets a
                            // PreApproved status, appended after the Accepted one.
                            if (duplicateUpdates != null && duplicateUpdates.Any())
                            {
                                foreach (var statuses in duplicateUpdates.Select(eu =>
                                    new StarterLeaverStatus()
                                    {
                                        StarterLeaverId = eu.Id,
                                        StatusType = StatusTypes.EmployeeUpdate,
                                        Status = States.PreApproved
                                    }))
                                {
                                    response.StatusList.Add(statuses);
                                }

                                //Delete duplicate updates and their status
                                await _deleteEmployeeUpdatesListCommand.ExecuteAsync(duplicateUpdates);
                            }

                            // This is set regardless of the duplicate delete's outcome, since that
                            // result is not checked.
                            response.Succeeded = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Messages from the exception are appended through the Messages extension. Any
                // UpdatedPerson and StatusList set before the exception stay on the response.
                response.Messages.AddRange(ex.Messages());
            }

            return response;
        }
    }
}
