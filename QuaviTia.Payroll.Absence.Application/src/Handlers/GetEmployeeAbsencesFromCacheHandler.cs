/*
 * Builds the list of cached employee absences for display, pairing each one with its matching
 * payroll person and the validation errors found for it. All cached absences are read and their
 * employment ids are looked up in one person query. Each absence is then matched, filtered by the
 * current user's sensitivity clearance, validated and added. Absences whose person was found but
 * fails the clearance check are dropped, while absences with no matching person are kept so the id
 * error can be shown. Any exception gives an unsuccessful response, with the error logged and
 * added to Messages.
 */
using AutoMapper;
using FluentValidation.Results;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Absence.Application.Aggregates;
using QuaviTia.Payroll.Absence.Application.Helpers;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.UseCases;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{
    public class GetEmployeeAbsencesFromCacheHandler : IRequestHandler<GetEmployeeAbsencesFromCacheRequest, GetEmployeeAbsencesFromCacheResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetEmployeeAbsencesQuery _getEmployeeAbsencesQuery;
        private readonly GetPersonListQuery _getPersonListQuery;
        private readonly ILogger _logger;

        public GetEmployeeAbsencesFromCacheHandler(IMapper mapper, ISessionSettings sessionSettings, GetEmployeeAbsencesQuery getEmployeeAbsencesQuery, GetPersonListQuery getPersonListQuery, ILogger logger)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _getEmployeeAbsencesQuery = getEmployeeAbsencesQuery;
            _getPersonListQuery = getPersonListQuery;
            _logger = logger;
        }

        public async Task<GetEmployeeAbsencesFromCacheResponse> Handle(GetEmployeeAbsencesFromCacheRequest request, CancellationToken cancellationToken)
        {
            GetEmployeeAbsencesFromCacheResponse Response = new GetEmployeeAbsencesFromCacheResponse();

            try
            {
                List<CombinedEmployeeAbsence> employeeAbsences = new List<CombinedEmployeeAbsence>();

                var employeeAbsencesInCache = await _getEmployeeAbsencesQuery.ExecuteAsync();

                // A null or empty cache goes straight to a successful response with an empty list.
                if (employeeAbsencesInCache != null && employeeAbsencesInCache.Any())
                {
                    // One person lookup covers all ids, so there is no query per absence; repeated
                    // ids are passed on as they are.
                    var employeeUuids = employeeAbsencesInCache.Select(c => c.EmploymentId).ToList();

                    var people = _getPersonListQuery.WithUuids(employeeUuids)
                        .Execute();

                    foreach (var absence in employeeAbsencesInCache)
                    {
                        CombinedEmployeeAbsence employeeAbsence = new CombinedEmployeeAbsence
                        {
                            CacheEmployeeAbsence = absence
                        };

                        // Searches the people list once for each absence, matching the person Id
                        // against the absence's EmploymentId.
                        var payrollEmployee = people.FirstOrDefault(p => p.Id == absence.EmploymentId);

                        if (payrollEmployee != null) // Only try to get payroll employee if it has been found (i.e. not new and there were no invalid uuids)
                        {
                            // Only the first employment's Sensitivity is checked; a person with no
                            // employments yields null, which CheckEmployeeSensitivity rejects.
                            if (!CheckEmployeeSensitivity(payrollEmployee?.Employments?.FirstOrDefault()?.Sensitivity))
                            {
                                continue; // If an employee does not match the users security/clearance level do not include the entry in the list
                            }
                        }
                        
                        // This may be null; the uuid validation below receives that null and
                        // reports the unmatched id.
                        employeeAbsence.PayrollEmployee = payrollEmployee;

                        var uuidValidationResult = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceWithPayroll(employeeAbsence.CacheEmployeeAbsence.EmploymentId, payrollEmployee);

                        var fieldTypeValidationResult = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceAgainstRegex(employeeAbsence.CacheEmployeeAbsence);

                        // The id-check errors come first, then the field-format errors; the
                        // combined result is valid only if both lists were empty.
                        var combinedValidationResult = new ValidationResult(uuidValidationResult.Errors.Concat(fieldTypeValidationResult.Errors).ToList());

                        employeeAbsence.ValidationResults = combinedValidationResult;

                        employeeAbsences.Add(employeeAbsence);
                    }
                }                

                Response.CombinedEmployeeAbsences = employeeAbsences;
                Response.Succeeded = true;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Could not get employee absences from the cache");
                Response.Succeeded = false;
                // The message carries the whole exception text, including the stack trace, not
                // just ex.Message.
                Response.Messages.Add($"Could not get employee absences from the cache - {ex}");
            }

            return Response;
        }

        /// <summary>
        /// Decides whether the current user may see an employee with the given sensitivity. Example
        /// with clearance 3: sensitivity 2 passes when AccessLower is true and fails when it is
        /// false, sensitivity 3 passes either way, and 4 always fails.
        /// </summary>
        private bool CheckEmployeeSensitivity(int? sensitivity)
        {
            if (sensitivity == null)
            {
                return false; // If sensitivity clearance is not set on the employment record, treat the employee as if they are not viewable
            }

            if (_sessionSettings.CurrentUser.AccessLower) //AccessLower = true - users can see lower/equal sensitivity levels
            {
                return (sensitivity <= _sessionSettings.CurrentUser.SecurityClearance);
            }
            else //AccessLower = false - users can only see the exact sensitivity level matches
            {
                return (sensitivity == _sessionSettings.CurrentUser.SecurityClearance);
            }
        }        
    }
}
