/*
 * Answers a company registration settings request by checking only that the request is non-null
 * and reporting success or failure. The check runs inside Task.Run on a thread-pool thread, and
 * any exception is turned into a failed response with its message.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

using ExportDocuments.Application.Requests;
using ExportDocuments.Application.Responses;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Sets the company registration settings
/// </summary>
public class SetCompanyRegistrationSettingsHandler : IRequestHandler<SetCompanyRegistrationSettingsRequest, SetCompanyRegistrationSettingsResponse>
{
    /// <summary>
    /// Constructor
    /// </summary>
    public SetCompanyRegistrationSettingsHandler()
    {
    }

    /// <summary>
    /// Sets the company registration settings
    /// </summary>
    /// <param name="request">Request to handle</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Result and message</returns>
    public async Task<SetCompanyRegistrationSettingsResponse> Handle(SetCompanyRegistrationSettingsRequest request, CancellationToken cancellationToken)
    {
        // The cancellation token is not passed to Task.Run, so cancelling does not stop this work.
        return await Task.Run(() =>
        {
            // Validate our request
            var response = new SetCompanyRegistrationSettingsResponse();

            try
            {
                if (request == null)
                {
                    response.Succeeded = false;
                    // Messages is used with ?., so if the response's list is null, the message is
                    // dropped and only Succeeded reports the failure.
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        });
    }
}
