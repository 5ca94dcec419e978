/*
 * Returns the customer type from the session's licence information. If the settings or the licence
 * info is null, it falls back to the enum's default value. The response is built inside Task.Run
 * on the thread pool.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCustomerTypeHandler : IRequestHandler<GetCustomerTypeRequest, GetCustomerTypeResponse>
    {
        private readonly ISessionSettings _sessionSettings;

        public GetCustomerTypeHandler(ISessionSettings sessionSettings)
        {
            _sessionSettings = sessionSettings;
        }

        public Task<GetCustomerTypeResponse> Handle(GetCustomerTypeRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // The catch covers only the call that starts the task. Anything thrown inside the
                // lambda would come back through the returned task rather than reaching the catch.
                return Task.Run(() =>
                {
                    // If either null-conditional link is null, CustomerType becomes
                    // default(CustomerType) and Succeeded is still true.
                    var response = new GetCustomerTypeResponse
                    {
                        Succeeded = true,
                        CustomerType = _sessionSettings?.LicenceInfo?.CustomerType ?? default
                    };

                    return response;
                });
            }
            catch (Exception ex)
            {
                return Task.Run(() => new GetCustomerTypeResponse
                {
                    Succeeded = false,
                    Messages = { ex.Message }
                });
            }
        }
    }
}
