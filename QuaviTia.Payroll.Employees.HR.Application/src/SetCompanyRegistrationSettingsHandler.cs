/*
 * Handles the company registration settings request by running a check on the thread pool and
 * reporting the outcome. A non-null request is reported as succeeded, and nothing else is read
 * from it or stored.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{

    public class SetCompanyRegistrationSettingsHandler : IRequestHandler<SetCompanyRegistrationSettingsRequest, SetCompanyRegistrationSettingsResponse>
    {
        public async Task<SetCompanyRegistrationSettingsResponse> Handle(SetCompanyRegistrationSettingsRequest request, CancellationToken cancellationToken)
        {
            return await Task.Run(() =>
            {

                var response = new SetCompanyRegistrationSettingsResponse();

                try
                {
                    // A null request fails. The null-conditional Add leaves no message if the
                    // response's Messages list is null.
                    if (request == null)
                    {
                        response.Succeeded = false;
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
}
