using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;
using QuaviTia.Cache.Domain.Logic.UseCases.Employees.Queries;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Merges leavers received from the service into the local import cache, matching on LeaverId,
    /// and reports success or the exception message.
    /// </summary>
    public class AddLeaversHandler :  IRequestHandler<AddLeaversRequest, AddLeaversResponse>
    {
        private readonly GetEmployeesListQuery _getEmployeesListQuery;
        private readonly AddEmployeeToImportCacheCommand _addEmployeeCommand;
        public AddLeaversHandler(
            GetEmployeesListQuery getEmployeesListQuery,
            AddEmployeeToImportCacheCommand addEmployeeCommand)
        {
            _getEmployeesListQuery = getEmployeesListQuery;
            _addEmployeeCommand = addEmployeeCommand;
        }

        public async Task<AddLeaversResponse> Handle(AddLeaversRequest request, CancellationToken cancellationToken)
        {
            var response = new AddLeaversResponse();
            try
            {
                // get all current leavers
                var currentLeavers = _getEmployeesListQuery.WithLeaverId().Execute();
                // A null or empty cache result skips matching entirely and passes every incoming
                // person straight to the command.
                if (currentLeavers == null || !currentLeavers.Any())
                {
                    // if no leavers are present then just add them all into the db and move on
                    _addEmployeeCommand.Execute(request.People);
                }
                else
                {
                    // For each leaver found in the service check if the leaver is already present in the local table
                    // if the leaver is present then extract the local leaver and update it with the new info
                    // if the leaver is not present then set the flag to add the leaver and replace the local copy with the service copy
                    var finalProcessingList = new List<Person>();
                    foreach (var serviceEmployee in request.People)
                    {
                        // Only the first cached entry with a matching LeaverId is updated; a
                        // duplicate LeaverId in the cache leaves the others untouched.
                        var leaverFound = currentLeavers.FirstOrDefault(es => es.LeaverId == serviceEmployee.LeaverId);
                        if (leaverFound != null)
                        {
                            // update existing leaver
                            leaverFound.Forename = serviceEmployee.Forename;
                            leaverFound.Surname = serviceEmployee.Surname;
                            leaverFound.DateOfBirth = serviceEmployee.DateOfBirth;
                            leaverFound.NiNumber = serviceEmployee.NiNumber;
                            // The end date is copied only when both people have at least one employment.
                            var leaverEmployment = leaverFound.Employments.FirstOrDefault();
                            var serviceEmployment = serviceEmployee.Employments.FirstOrDefault();
                            if (leaverEmployment != null && serviceEmployment != null)
                            {
                                leaverEmployment.EndDate = serviceEmployment.EndDate;
                            }
                            leaverFound.Deceased = serviceEmployee.Deceased;
                            finalProcessingList.Add(leaverFound);
                        }
                        else
                        {
                            // Unmatched people go in as received, so one call both inserts new
                            // leavers and updates existing ones.
                            finalProcessingList.Add(serviceEmployee);
                        }

                    }
                    // now process all new records and update all existing records in the local cache
                    _addEmployeeCommand.Execute(finalProcessingList);

                }
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                // Any exception ends the merge with nothing further saved by this handler and only
                // its message returned.
                response.Messages.Add(e.Message);
            }
            return response;

        }
    }


}
