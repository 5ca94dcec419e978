/*
 * MediatR request, handler and response that report four counts: cached employee absences, plus
 * starter, leaver and update records from the employee update repository. The handler awaits the
 * absence count first, then counts each update type in turn and returns them together in one
 * response.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application;

public class GetEmployeeUpdatesCountHandler(
    IEmployeeUpdateRepository employeeUpdateRepository,
    ICacheEmployeeAbsenceRepository employeeAbsenceRepository) : IRequestHandler<GetEmployeeUpdatesCountRequest, GetEmployeeUpdatesCountResponse>
{
    /// <summary>
    /// A null update repository throws here at construction instead of on the first Handle call.
    /// </summary>
    private readonly IEmployeeUpdateRepository _employeeUpdateRepository = employeeUpdateRepository ?? throw new ArgumentNullException(nameof(employeeUpdateRepository));

    public async Task<GetEmployeeUpdatesCountResponse> Handle(GetEmployeeUpdatesCountRequest request, CancellationToken cancellationToken)
    {
        // Only this count is awaited; the three update-type counts below are taken synchronously.
        var emCount = await employeeAbsenceRepository.CountAsync();
        // Each update type is fetched separately and counted with LINQ Count(), so a record is
        // included only in the count for its own type.
        var starterRecords = _employeeUpdateRepository.GetByUpdateType(EmployeeUpdateType.Starter);
        var leaverRecords = _employeeUpdateRepository.GetByUpdateType(EmployeeUpdateType.Leaver);
        var employeeRecords = _employeeUpdateRepository.GetByUpdateType(EmployeeUpdateType.Update);

        // Succeeded is always true; any exception from a repository propagates to the caller
        // instead of producing a failed response.
        return new GetEmployeeUpdatesCountResponse
        {
            StarterCount = starterRecords.Count(),
            LeaverCount = leaverRecords.Count(),
            EmployeeUpdateCount = employeeRecords.Count(),
            EmployeeAbsenceCount = emCount,
            Succeeded = true
        };
    }
}

public class GetEmployeeUpdatesCountRequest : IRequest<GetEmployeeUpdatesCountResponse>
{
    public IAccountInfo AccountInfo { get; }
    public GetEmployeeUpdatesCountRequest(IAccountInfo accountInfo)
    {
        AccountInfo = accountInfo;
    }
}

public class GetEmployeeUpdatesCountResponse : BaseResponse
{
    public int StarterCount { get; set; }
    public int LeaverCount { get; set; }
    public int EmployeeUpdateCount { get; set; }
    public int EmployeeAbsenceCount { get; set; }
}
