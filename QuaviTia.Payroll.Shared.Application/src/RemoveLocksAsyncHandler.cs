/*
 * Removes the lock rows for the user name given in the request, limited to this machine and OS
 * user, through ActivityHelper.RemoveLocksAsync.
 */
using MediatR;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveLocksAsyncHandler : IRequestHandler<RemoveLocksAsyncRequest, RemoveLocksAsyncResponse>
    {
        private readonly IActivityRepository _activityRepository;

        public RemoveLocksAsyncHandler(IActivityRepository activityRepository)
        {
            _activityRepository = activityRepository;
        }
        public async Task<RemoveLocksAsyncResponse> Handle(RemoveLocksAsyncRequest request, CancellationToken cancellationToken)
        {
            var response = new RemoveLocksAsyncResponse();

            try
            {
                var result = await ActivityHelper.RemoveLocksAsync(_activityRepository, request.Username);
                // Succeeded mirrors whether any matching row existed, so a user with no rows gives
                // false with no message.
                response.Succeeded = result.Succeeded;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // An exception gives a failed response carrying only its top-level message.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
