/*
 * Turns HR-service employee changes into cached import data and reports counts of starters,
 * leavers, updated employees and absence notifications. Each method opens its own unit of work and
 * sends requests through its mediator. It maps the replies into a Result, and any failed reply
 * ends the method early with that reply's messages and Succeeded false.
 * GetEmployeeUpdatesFromServiceAsync reads the stored watermark, fetches changes, caches absences
 * and people, and then saves a new watermark. GetEmployeeUpdatesCountAsync only reads counts for
 * the session's account.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation.Employees.Controllers;

public class EmployeesController : IEmployeesController
{
    private readonly ISessionSettings _sessionSettings;
    private readonly IUnitOfWorkProvider _unitOfWorkProvider;

    public EmployeesController(IUnitOfWorkProvider unitOfWorkProvider, ISessionSettings sessionSettings)
    {
        _unitOfWorkProvider = unitOfWorkProvider;
        _sessionSettings = sessionSettings;
    }

    public async Task<IResult<EmployeeUpdateCountsDto>> GetEmployeeUpdatesCountAsync()
    {
        using var unitOfWork = _unitOfWorkProvider.Start();
        var request = new GetEmployeeUpdatesCountRequest(_sessionSettings.AccountInfo);
        var response = await unitOfWork.Mediator.Send(request);
        if (!response.Succeeded)
        {
            return new Result<EmployeeUpdateCountsDto>
            {
                Succeeded = false,
                Messages = response.Messages
            };
        }

        return new Result<EmployeeUpdateCountsDto>
        {
            Succeeded = true,
            Data = new EmployeeUpdateCountsDto
            {
                StartersCount = response.StarterCount,
                LeaversCount = response.LeaverCount,
                UpdatedEmployeesCount = response.EmployeeUpdateCount,
                AbsenceNotificationsCount = response.EmployeeAbsenceCount
            }
        };
    }

    public async Task<IResult<EmployeeUpdateCountsDto>> GetEmployeeUpdatesFromServiceAsync(string authToken)
    {
        using var unitOfWork = _unitOfWorkProvider.Start();

        // Taken before any request, so the watermark saved at the end is the moment the fetch
        // started rather than the moment caching finished.
        var currentDateTime = DateTime.UtcNow;
        var watermarkResponse =
            await unitOfWork.Mediator.Send(new GetCacheWatermarkRequest());
        if (!watermarkResponse.Succeeded)
        {
            return new Result<EmployeeUpdateCountsDto>
            {
                Succeeded = false,
                Messages = watermarkResponse.Messages
            };
        }

        var request = new GetApplicableEmployeeUpdatesRequest(authToken, watermarkResponse.Watermark);
        var updateResponse = await unitOfWork.Mediator.Send(request);

        if (!updateResponse.Succeeded)
        {
            return new Result<EmployeeUpdateCountsDto>
            {
                Succeeded = false,
                Messages = updateResponse.Messages
            };
        }

        // ToList materializes the absences and updates into fixed lists for the cache requests,
        // while the counts below enumerate the reply's original sequences again.
        var cachePendingEmployeeAbsences =
            new AddEmployeeAbsencesToImportCacheRequest
                { EmployeeAbsences = updateResponse.Absences.ToList() };

        var cachePendingPeople = new AddImportCachePersonRequest
            { PeopleToAdd = updateResponse.Updates.ToList() };

        // Both cache requests start before either is awaited, so they run at the same time on the
        // same mediator; each reply is cast to BaseResponse so the two reply types fit one array.
        var responses = await Task.WhenAll(
            unitOfWork.Mediator.Send(cachePendingEmployeeAbsences).ContinueWith(t => (BaseResponse)t.Result),
            unitOfWork.Mediator.Send(cachePendingPeople).ContinueWith(t => (BaseResponse)t.Result));

        // If either cache write fails, the messages of every failed reply are merged. The
        // watermark is left unchanged, so the next call fetches from the same point again.
        if (responses.Any(r => !r.Succeeded))
        {
            return new Result<EmployeeUpdateCountsDto>
            {
                Succeeded = false,
                Messages = responses.Where(r => !r.Succeeded).SelectMany(r => r.Messages)
            };
        }

        // Saved only after both caches succeeded; this order keeps the watermark from moving past
        // changes that never reached the cache.
        var watermarkResult = await unitOfWork.Mediator.Send(new SetCacheWatermarkRequest { Watermark = currentDateTime});
        
        if (!watermarkResult.Succeeded)
        {
            return new Result<EmployeeUpdateCountsDto>
            {
                Succeeded = false,
                Messages = watermarkResult.Messages
            };
        }

        // Counts are taken from the fetched updates by type: for example, 2 Starter, 1 Leaver and
        // 3 Update entries give 2, 1 and 3. Entries of any other type are counted in none of them.
        return new Result<EmployeeUpdateCountsDto>
        {
            Succeeded = true,
            Messages = [],
            Data = new EmployeeUpdateCountsDto
            {
                StartersCount = updateResponse.Updates.Count(u => u.EmployeeUpdateType == EmployeeUpdateType.Starter),
                LeaversCount = updateResponse.Updates.Count(u => u.EmployeeUpdateType == EmployeeUpdateType.Leaver),
                UpdatedEmployeesCount = updateResponse.Updates.Count(u => u.EmployeeUpdateType == EmployeeUpdateType.Update),
                AbsenceNotificationsCount = updateResponse.Absences.Count()
            }
        };
    }
}
