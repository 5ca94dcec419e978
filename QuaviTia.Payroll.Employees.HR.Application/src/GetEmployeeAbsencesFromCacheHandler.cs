/*
 * Reads every absence held in the import cache and fetches the matching payroll people in one
 * batch. Absences for people whose first employment's sensitivity falls outside the current user's
 * clearance are dropped. Each remaining absence gets a combined validation result. The clearance
 * check reads the session's current user, so session settings must be populated for the request.
 * Absences with no matching person are kept with a null employee and are validated against that
 * null.
 */
using AutoMapper;
using FluentValidation.Results;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromCacheHandler : IRequestHandler<GetEmployeeAbsencesFromCacheRequest, GetEmployeeAbsencesFromCacheResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly GetEmployeeAbsencesQuery _getEmployeeAbsencesQuery;
        private readonly GetPersonListQuery _getPersonListQuery;

        public GetEmployeeAbsencesFromCacheHandler(
            IMapper mapper,
            ISessionSettings sessionSettings,
            GetEmployeeAbsencesQuery getEmployeeAbsencesQuery,
            GetPersonListQuery getPersonListQuery
        )
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _getEmployeeAbsencesQuery = getEmployeeAbsencesQuery;
            _getPersonListQuery = getPersonListQuery;
        }

        public async Task<GetEmployeeAbsencesFromCacheResponse> Handle(GetEmployeeAbsencesFromCacheRequest request, CancellationToken cancellationToken)
        {
            GetEmployeeAbsencesFromCacheResponse response = new GetEmployeeAbsencesFromCacheResponse();

            try
            {
                List<CombinedEmployeeAbsence> combinedAbsences = new List<CombinedEmployeeAbsence>();
                IList<CacheEmployeeAbsence> absences = await _getEmployeeAbsencesQuery.ExecuteAsync();

                if (absences != null && absences.Any())
                {
                    // IDs are taken from every absence, duplicates included, and passed to one
                    // person query, so people are fetched in a single call rather than once per
                    // absence.
                    List<Guid> employmentIds = absences.Select(c => c.EmploymentId).ToList();
                    
                    IList<Person> personList = _getPersonListQuery
                        .WithUuids(employmentIds)
                        .Execute();

                    foreach (CacheEmployeeAbsence absence in absences)
                    {
                        CombinedEmployeeAbsence combinedAbsence = new CombinedEmployeeAbsence { CacheEmployeeAbsence = absence };
                        // A linear search per absence, matching Person.Id against the absence's
                        // EmploymentId.
                        Person person = personList.FirstOrDefault(p => p.Id == absence.EmploymentId);

                        // The sensitivity filter runs only when a person was found. Unmatched
                        // absences skip it and go on to validation with a null PayrollEmployee. A
                        // found person whose first employment or its sensitivity is missing is
                        // dropped, because a null sensitivity fails the check.
                        if (person != null)
                        {
                            // Check the employee sensitivity status before adding to list.
                            if (!CheckEmployeeSensitivity((int?)person?.Employments?.FirstOrDefault()?.Sensitivity))
                            {
                                // outside the clearance range, skip
                                continue;
                            }
                        }

                        combinedAbsence.PayrollEmployee = person;

                        ValidationResult employmentAbsenceValidResult = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceWithPayroll(combinedAbsence.CacheEmployeeAbsence.EmploymentId, person);
                        ValidationResult formatValidResult = ImportEmployeeAbsenceHelper.ValidateCacheEmployeeAbsenceAgainstRegex(combinedAbsence.CacheEmployeeAbsence);
                        // Errors from the payroll check and the format check are concatenated into
                        // one result, so IsValid is true only when neither check reported an
                        // error.
                        ValidationResult combinedValidResult = new ValidationResult(employmentAbsenceValidResult.Errors.Concat(formatValidResult.Errors).ToList());

                        combinedAbsence.ValidationResults = combinedValidResult;

                        combinedAbsences.Add(combinedAbsence);
                    }
                }

                response.CombinedEmployeeAbsences = combinedAbsences;
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Interpolating the exception itself puts its full text into the message, not just
                // ex.Message as the other handlers do.
                response.Messages.Add($"Could not get employee absences from the cache - {ex}");
            }

            return response;
        }

        /// <summary>
        /// Check employee sensitivity within clearance range
        /// </summary>
        private bool CheckEmployeeSensitivity(int? sensitivity)
        {
            // No sensitivity value means the employee is treated as outside the user's clearance.
            if (!sensitivity.HasValue)
            {
                return false;
            }

            // Without AccessLower only an exact match passes. With it, anything at or below the
            // clearance passes. Example: with clearance 3, AccessLower true admits sensitivities
            // 1, 2 and 3 and rejects 4, while AccessLower false admits only 3.
            return !_sessionSettings.CurrentUser.AccessLower
                ? sensitivity == _sessionSettings.CurrentUser.SecurityClearance
                : sensitivity <= _sessionSettings.CurrentUser.SecurityClearance;
        }
    }

    /// <summary>
    /// Pairs one cached absence with its matched payroll person, which is null when none was found,
    /// and the merged validation errors for the two.
    /// </summary>
    public class CombinedEmployeeAbsence
    {
        public CacheEmployeeAbsence CacheEmployeeAbsence { get; set; }
        public Person PayrollEmployee { get; set; }
        public ValidationResult ValidationResults { get; set; }
    }
}
