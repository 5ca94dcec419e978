/*
 * Writes each employee in the request to the online reports employee repository, one awaited
 * update at a time, and reports success only if every update returned a count of exactly one. A
 * bad count does not stop the loop, so later employees are still written. An exception stops the
 * loop, keeps the updates already made and returns failure with the exception message.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

using ExportDocuments.Application.Requests;
using ExportDocuments.Application.Responses;
using ExportDocuments.Domain.Interfaces;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Sets the online reports employees
/// </summary>
public class SetOnlineReportsEmployeesHandler : IRequestHandler<SetOnlineReportsEmployeesRequest, SetOnlineReportsEmployeesResponse>
{
    private readonly IOnlineReportsEmployeeRepository _onlineReportsEmployeesRepository;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="onlineReportsEmployeesRepository">OnlineReportsEmployeesRepository</param>
    public SetOnlineReportsEmployeesHandler(IOnlineReportsEmployeeRepository onlineReportsEmployeesRepository)
    {
        _onlineReportsEmployeesRepository = onlineReportsEmployeesRepository;
    }

    /// <summary>
    /// Sets the online reports employees
    /// </summary>
    /// <param name="request">Request to handle</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Result and message</returns>
    public async Task<SetOnlineReportsEmployeesResponse> Handle(SetOnlineReportsEmployeesRequest request, CancellationToken cancellationToken)
    {
        // Validate our request
        var response = new SetOnlineReportsEmployeesResponse();

        try
        {
            // An empty Employees list counts as invalid. A null list makes Any throw, which the
            // catch below turns into a failed response.
            if (request == null || !request.Employees.Any())
            {
                response.Succeeded = false;
                response.Messages?.Add("Request is null or Reference is invalid");
                return response;
            }

            // Succeeded starts true and is cleared by any update whose count is not 1. For
            // example, counts 1, 0, 1 give false, yet all three employees are written.
            response.Succeeded = true;

            // First update the database
            foreach (var employee in request.Employees)
            {
                var count = await _onlineReportsEmployeesRepository.UpdateAsync(employee);

                if (count != 1)
                {
                    response.Succeeded = false;
                }
            }
        }
        catch (Exception ex)
        {
            response.Succeeded = false;
            // Updates made before the exception are not undone here.
            response.Messages?.Add(ex.Message);
        }

        return response;
    }
}
