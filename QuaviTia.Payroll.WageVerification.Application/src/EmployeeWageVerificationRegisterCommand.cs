/*
 * Registers opted-in employees with the wage verification service in two concurrent stages. First
 * every opted-in employee is posted. Each successful post then has the wage verification
 * employment service posted for the identifier it returned. Failures at either stage go to
 * analytics rather than into the result. Employees whose sanitised Id matches a successful
 * registration are finally handed to the upload command. Any run that gets past the bearer check
 * reports success.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Common.Interfaces;
using QuaviTia.Services.Analytics.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
  public class EmployeeWageVerificationRegisterCommand : IBaseCommand
  {
    private readonly ICompanyRegistrationRepository _companyRegistrationRepository;
    private readonly IOnlineServiceEmployeeRepository _onlineServiceEmployeeRepository;
    private readonly IWageVerificationService _service;
    private readonly ICommonService _commonService;
    private readonly PostEmployeeUploadCommand _postEmployeeUploadCommand;
    private readonly IAnalyticsService _analyticsService;

    public EmployeeWageVerificationRegisterCommand(ICompanyRegistrationRepository companyRegistrationRepository,
      IOnlineServiceEmployeeRepository onlineServiceEmployeeRepository,
      IWageVerificationService service,
      ICommonService commonService,
      PostEmployeeUploadCommand postEmployeeUploadCommand,
      IAnalyticsService analyticsService)
    {
      _companyRegistrationRepository = companyRegistrationRepository;
      _onlineServiceEmployeeRepository = onlineServiceEmployeeRepository;
      _service = service;
      _commonService = commonService;
      _postEmployeeUploadCommand = postEmployeeUploadCommand;
      _analyticsService = analyticsService;
    }

    public virtual async Task<IResult> Execute(string bearer)
    {
      // An empty bearer fails before any repository is read.
      if (string.IsNullOrEmpty(bearer))
      {
        return new Result
        {
          Succeeded = false,
          Messages = new List<string> {"No bearer token"}
        };
      }

      // The first registration record supplies the company Id, formatted with "D" as a hyphenated
      // GUID for every call.
      var companyDetails = _companyRegistrationRepository.GetAll().FirstOrDefault();
      var employees = _onlineServiceEmployeeRepository.WithOptInStatus(true).ToList();
      // A default token is never cancelled, so both batches run to completion.
      var cancellationToken = default(CancellationToken);
      if (employees.Any())
      {
        // Concurrency is read from the settings file on each execution and is shared by both
        // batches.
        var concurrency = PayrollSettings.FromFile().WageVerification.Concurrency;

        // Select is deferred, so no PostEmployee call starts until RunTasks enumerates the
        // sequence. The opt-in flag is inverted before sending: true becomes false, and null stays
        // null.
        var postEmployeeTasks = employees.Select(employee => _service.PostEmployee(bearer,
          cancellationToken,
          companyDetails.Id.ToString("D"),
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
          employee.WvOptIn == null ? 
            (bool?)null : 
            !employee.WvOptIn,
          employee.Postcode));

        var newEmployeesOrFailedResult =
          await _commonService.RunTasks<IResult<string>>(postEmployeeTasks, concurrency, cancellationToken);

        // The failed result's Data is passed to analytics as the identifying value.
        foreach (var failedResult in newEmployeesOrFailedResult.Where(e => !e.Succeeded))
        {
          _analyticsService.TrackEmployeeWageVerificationErrors("PostEmployee", string.Join(",", failedResult.Messages), failedResult.Data);
        }

        // This Where is deferred and is re-evaluated by Any and by the Select below.
        var succeededResult = newEmployeesOrFailedResult.Where(e => e.Succeeded);
        // When no employee post succeeded, the registration stage is skipped and success is still
        // returned.
        if (!succeededResult.Any())
        {
          return new Result
          {
            Succeeded = true
          };
        }

        // The Data of each successful post is used as the employee identifier for the employment
        // service call.
        var employeeRegistrationTasks = succeededResult.Select(employeePostResult => _service
          .PostEmploymentService(bearer,
            cancellationToken,
            companyDetails.Id.ToString("D"),
            employeePostResult.Data,
            "WAGE_VERIFICATION"));

        var employeeRegistrationResult =
          await _commonService.RunTasks<IResult<string>>(employeeRegistrationTasks, concurrency, cancellationToken);

        foreach (var failedResult in employeeRegistrationResult.Where(e => !e.Succeeded))
        {
          _analyticsService.TrackEmployeeWageVerificationErrors("PostEmploymentService", string.Join(",", failedResult.Messages), failedResult.Data);
        }

        // An employee is uploaded only when some successful registration's Data equals its
        // sanitised Id.
        var employeeUploadDetails = employees
          .Where(e => employeeRegistrationResult.Any(ee => ee.Succeeded && ee.Data == e.Id.SanitiseId()))
          .ToList();

        if (employeeUploadDetails.Any())
        {
          _postEmployeeUploadCommand.Execute(employeeUploadDetails);
        }
      }

      // Partial or total failure in the second stage still returns success.
      return new Result
      {
        Succeeded = true
      };
    }
  }
}
