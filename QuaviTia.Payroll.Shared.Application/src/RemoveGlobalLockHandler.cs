/*
 * Releases the current session user's lock rows on this machine. It first clears the temporary
 * "Connected" rows, then removes the rows for the current user name. It reports success only when
 * at least one row for that user existed.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class RemoveGlobalLockHandler : IRequestHandler<RemoveGlobalLockRequest, RemoveGlobalLockResponse>
    {
        private readonly IActivityRepository _activityRepository;
        private readonly ISessionSettings _sessionSettings;

        public RemoveGlobalLockHandler(ISessionSettings sessionSettings, IActivityRepository activityRepository)
        {
            _sessionSettings = sessionSettings;
            _activityRepository = activityRepository;
        }

        public async Task<RemoveGlobalLockResponse> Handle(RemoveGlobalLockRequest request, CancellationToken cancellationToken)
        {
            var response = new RemoveGlobalLockResponse();

            try
            {
                // "Connected" is the same value as ActivityHelper.TemporaryLockUsername. The
                // result of this first call is ignored, so it never affects Succeeded.
                await ActivityHelper.RemoveLocksAsync(_activityRepository, "Connected");

                // This removes rows of any lock type for this user, machine and OS account, not
                // just the Global row. For example, when the user has no row the call returns
                // false and the message below is added.
                if ((await ActivityHelper.RemoveLocksAsync(_activityRepository, _sessionSettings.CurrentUser.Name)).Succeeded)
                {
                    response.Succeeded = true;
                }
                else
                {
                    response.Succeeded = false;
                    response.Messages.Add("Cannot unlock Payroll database, the given lock was not present.");
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add($"Cannot unlock Payroll database. Exception thrown: '{string.Join("', Inner exception: '", ex.Messages())}'.");
            }
            return response;
        }
    }
}
