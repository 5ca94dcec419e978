/*
 * Uploads a company's opted-in employees to the wage verification service and records which ones
 * went through. Execute fetches the opted-in employees, has the upload query split them into POST
 * and PATCH lists, and sends new employees before existing ones. Each batch runs through the
 * common service with a concurrency limit read from the payroll settings. New employees also need
 * an employment registration call, and only those whose upload and registration both succeeded
 * reach the post-upload command; patched employees are recorded after the single PATCH. Individual
 * request failures go to analytics, while an exception stops the run and becomes a message in the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using QuaviTia.Services.Common.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class UploadEmployeesCommand : IBaseCommand
    {
        private readonly EmployeeUploadQuery          _employeeUploadQuery;
        private readonly PostEmployeeUploadCommand    _postEmployeeUploadCommand;
        private readonly IWageVerificationService     _service;
        private readonly ICommonService               _commonService;
        private readonly IAnalyticsService            _analyticsService;
        private readonly ILogger                      _logger;

        /// <summary>
        /// The logger is optional; without one, NullLogger discards all log output.
        /// </summary>
        public UploadEmployeesCommand(EmployeeUploadQuery              employeeUploadQuery,
                                      PostEmployeeUploadCommand        postEmployeeUploadCommand,
                                      IWageVerificationService         service,
                                      ICommonService                   commonService,
                                      IAnalyticsService                analyticsService,
                                      ILogger               logger = null)
        {
            _employeeUploadQuery         = employeeUploadQuery;
            _postEmployeeUploadCommand   = postEmployeeUploadCommand;
            _service                     = service;
            _commonService               = commonService;
            _analyticsService            = analyticsService;
            _logger                      = logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
        }

        /// <summary>
        /// Upload the opted-in employees of the given company.
        /// </summary>
        /// <param name="companyDetails">Company whose employees are uploaded</param>
        /// <param name="bearer">Security token</param>
        /// <param name="processDate">The current process date</param>
        /// <returns><see cref="Result"/></returns>
        public virtual async Task<IResult> Execute(CompanyRegistration companyDetails, string bearer, DateTime processDate)
        {
            _logger.LogInformation("UploadEmployeesCommand - start");

            // An empty token ends the run before any service call, and the end marker is never
            // logged for it.
            if (string.IsNullOrEmpty(bearer))
                return NoBearerTokenResult(); 

            var errors = new List<string>();

            // The result holds the errors list by reference, so a message added in the catch block
            // shows up in the returned result. Succeeded turns true only after both batches finish
            // without throwing.
            var result = new Result
                         {
                             Succeeded = false,
                             Messages  = errors
                         };

            try
            {
                // This "D"-formatted string is the company identifier passed to every service call
                // below.
                var  companyId      = companyDetails.Id.ToString("D");

                var optedinEmployees = (await _service.GetOptedInEmployees(bearer, companyId)).Data;

                var employees        = _employeeUploadQuery.Execute(optedinEmployees, processDate);

                // An empty plan is only tracked in analytics. The run continues, and both batches
                // then do nothing because UploadEmployees returns an empty array.
                if (employees[HttpMethod.POST].Count == 0 && employees[HttpMethod.PATCH].Count == 0)
                {
                    _analyticsService.TrackEvent("WV_Upload", "Skipped", "NoEmployeeData");
                }

                var concurrency      = PayrollSettings.FromFile().WageVerification.Concurrency;

                _logger.LogInformation("POST employees. Count={Count}", employees[HttpMethod.POST].Count);

                // Both batches sit in the same try block, so an exception during the POST batch
                // skips the PATCH batch entirely.
                await PostEmployees(companyId, employees[HttpMethod.POST], bearer, concurrency);

                _logger.LogInformation("PATCH employees. Count={Count}", employees[HttpMethod.PATCH].Count);

                await PatchEmployees(companyId, employees[HttpMethod.PATCH], bearer, concurrency);

                result.Succeeded     = true;
            }
            catch (Exception exception)
            {
                // Only the exception message goes into the result; the full exception goes to the
                // log.
                errors.Add(exception.Message);
                _logger.LogError(exception, exception.Message);
            }

            _logger.LogInformation("UploadEmployeesCommand - end");

            return result;
        }

        /// <summary>
        /// Upload new employees.
        /// </summary>
        /// <param name="companyId">Company identifier</param>
        /// <param name="employees">List of employees</param>
        /// <param name="bearer">Security token</param>
        /// <param name="concurrency">Number of requests to upload at any one time</param>
        private async Task PostEmployees(string companyId, List<ServiceEmployeeDetails> employees, string bearer, int concurrency)
        {
            // Each failed POST is reported under the "PostEmployee" label, with its messages
            // joined by commas and its Data attached.
            var employeesUploadResult = await UploadEmployees(companyId, employees, bearer, concurrency, PostEmployee);

            foreach (var e in employeesUploadResult.Where(e => !e.Succeeded))
            {
                _analyticsService.TrackEmployeeWageVerificationErrors("PostEmployee", string.Join(",", e.Messages), e.Data);
            }

            if (employeesUploadResult.Any(e => e.Succeeded))
            {
                // A default CancellationToken can never be cancelled, so the registration tasks
                // are not cut short by this token.
                var cancellationToken = new System.Threading.CancellationToken();

                // Employment is registered only for successful upload results, keyed by the
                // result's Data. That lazy sequence is only enumerated inside RunTasks.
                var employeeRegistrationTasks = employeesUploadResult.Where(e => e.Succeeded).Select(employeeUploadResult => _service.PostEmploymentService(bearer,
                    cancellationToken,
                    companyId, employeeUploadResult.Data,
                    "WAGE_VERIFICATION"));

                var employeeRegistrationResult = await _commonService.RunTasks(employeeRegistrationTasks,
                    concurrency,
                    cancellationToken);

                // Log errors
                foreach (var e in employeeRegistrationResult.Where(e => !e.Succeeded))
                {
                    _analyticsService.TrackEmployeeWageVerificationErrors("PostEmploymentService", string.Join(",", e.Messages), e.Data);
                }

                // Filter so that only successful uploads are recorded
                var succeeded = employees.Where(e => employeeRegistrationResult.Any(ee => ee.Succeeded &&  ee.Data == e.Id.SanitiseId())).ToList();

                // An employee is recorded only when a successful registration result's Data equals
                // its sanitised Id. Employees whose POST or registration failed are left out of
                // the call.
                _postEmployeeUploadCommand.Execute(succeeded);
            }
        }

        /// <summary>
        /// Upload existing employees.
        /// </summary>
        /// <param name="companyId">Company identifier</param>
        /// <param name="employees">List of employees</param>
        /// <param name="bearer">Security token</param>
        private async Task PatchEmployees(string companyId, List<ServiceEmployeeDetails> employees, string bearer, int concurrency)
        {
            // Each failed PATCH is reported under the "PatchEmployee" label, with its messages
            // joined by commas and its Data attached.
            var employeesUploadResult = await UploadEmployees(companyId, employees, bearer, concurrency, PatchEmployee);

            foreach (var e in employeesUploadResult.Where(e => !e.Succeeded))
            {
                _analyticsService.TrackEmployeeWageVerificationErrors("PatchEmployee", string.Join(",", e.Messages), e.Data);
            }

            if (employeesUploadResult.Any())
            {
                // This block runs whenever any PATCH result exists, even if every one failed, in
                // which case the post-upload command receives an empty list.
                var succeeded = employees.Where(e =>  employeesUploadResult.Any(ee => ee.Succeeded && ee.Data == e.Id.SanitiseId())).ToList();

                _postEmployeeUploadCommand.Execute(succeeded);
            }
        }

        /// <summary>
        /// Maps each employee to one lazy call of uploadFunc, which starts only when the common
        /// service enumerates the sequence, at most concurrency requests at a time. An empty
        /// employee list returns an empty array without calling the common service.
        /// </summary>
        private async Task<IResult<string>[]> UploadEmployees(string companyId, List<ServiceEmployeeDetails> employees, string bearer, int concurrency, Func<string, ServiceEmployeeDetails, string, System.Threading.CancellationToken, Task<IResult<string>>> uploadFunc)
        {
            if (employees.Any())
            {
                var cancellationToken = new System.Threading.CancellationToken();
                var tasks = employees.Select(employee => uploadFunc?.Invoke(companyId, employee, bearer, cancellationToken));

                return await _commonService.RunTasks(tasks,
                    concurrency,
                    cancellationToken);
            }

            return new Result<string>[] {};
        }

        /// <summary>
        /// Sends the sanitised Id with the employee's details. The opt-in flag is passed negated,
        /// with null kept as null, so true is sent as false and false as true.
        /// </summary>
        private Task<IResult<string>> PostEmployee(string companyId, ServiceEmployeeDetails employee, string bearer, System.Threading.CancellationToken cancellationToken)
        {
            return _service.PostEmployee(
                bearer,
                cancellationToken,
                companyId,
                employee.Id.SanitiseId(),
                employee.Firstname,
                employee.Surname,
                employee.RtiPayrollId,
                employee.Reference,
                employee.NiNumber,
                employee.Email,
                employee.PayFrequency,
                employee.Director,
                employee.DeptRef,
                employee.DeptName,
                employee.CostCentreRef,
                employee.CostCentreName,
                employee.EmploymentStartDate,
                employee.EmploymentEndDate,
                employee.WorksNumber,
                employee.DateOfBirth,
                employee.Telephone,
                employee.Country, 
                employee.WvOptIn == null ? (bool?) null : !employee.WvOptIn.GetValueOrDefault(),
                employee.Postcode);
        }

        /// <summary>
        /// Passes the same fields as PostEmployee plus a null argument after Email, and negates the
        /// opt-in flag in the same way.
        /// </summary>
        private Task<IResult<string>> PatchEmployee(string companyId, ServiceEmployeeDetails employee, string bearer, System.Threading.CancellationToken cancellationToken)
        {
            return _service.PatchEmployee(
                bearer, 
                cancellationToken, 
                companyId,
                employee.Id.SanitiseId(),
                employee.Firstname,
                employee.Surname,
                employee.RtiPayrollId,
                employee.Reference,
                employee.NiNumber,
                employee.Email,
                null,
                employee.PayFrequency,
                employee.Director,
                employee.DeptRef,
                employee.DeptName,
                employee.CostCentreRef,
                employee.CostCentreName,
                employee.EmploymentStartDate,
                employee.EmploymentEndDate,
                employee.WorksNumber,
                employee.DateOfBirth,
                employee.Telephone,
                employee.Country, 
                employee.WvOptIn == null ? (bool?) null : !employee.WvOptIn.GetValueOrDefault(), 
                employee.Postcode);
        }

        /// <summary>
        /// Result representing no bearer token.
        /// </summary>
        /// <returns><see cref="Result"/></returns>
        private static IResult<int> NoBearerTokenResult()
        {
            // Builds a new failed result on each call, carrying the single "No bearer token"
            // message and Data 0.
            return new Result<int>()
                   {
                       Succeeded = false,
                       Messages  = new List<string>
                                   {
                                       "No bearer token"
                                   },
                       Data      = 0
                   };
        }
    }
}
