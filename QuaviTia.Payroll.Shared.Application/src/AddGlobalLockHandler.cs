/*
 * Takes a global lock on the payroll database by adding a Global activity row for the current
 * session user. It first clears this machine's temporary "Connected" rows, then adds the lock only
 * when no row from another machine or OS user exists. Refusals and exceptions come back through
 * Succeeded and Messages rather than being thrown.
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
    public class AddGlobalLockHandler : IRequestHandler<AddGlobalLockRequest, AddGlobalLockResponse>
    {
        private readonly IActivityRepository _activityRepository;
        private readonly ISessionSettings _sessionSettings;

        public AddGlobalLockHandler(ISessionSettings sessionSettings, IActivityRepository activityRepository)
        {
            _sessionSettings = sessionSettings;
            _activityRepository = activityRepository;
        }

        public async Task<AddGlobalLockResponse> Handle(AddGlobalLockRequest request, CancellationToken cancellationToken)
        {
            var response = new AddGlobalLockResponse();

            try
            {
                // The result is ignored, so the lock check below runs whether or not any temporary
                // rows were found.
                await ActivityHelper.RemoveLocksAsync(_activityRepository, ActivityHelper.TemporaryLockUsername);

                if (CanAddGlobalLock())
                {
                    await _activityRepository.AddAsync(ActivityHelper.CreateActivity(LockType.Global, _sessionSettings.CurrentUser.Name));
                    response.Succeeded = true;
                }
                else
                {
                    response.Succeeded = false;
                    response.Messages.Add("Cannot lock Payroll database, locks are already present.");
                }
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Each string from ex.Messages() is joined with the separator, so messages "A" and
                // "B" give "Exception thrown: 'A', Inner exception: 'B'".
                response.Messages.Add($"Cannot lock Payroll database. Exception thrown: '{string.Join("', Inner exception: '", ex.Messages())}'.");
            }
            return response;
        }

        /// <summary>
        /// True only when every row belongs to this OS user on this machine, whatever its user
        /// name, and also true for an empty table. For example, one row from the same machine under
        /// a different OS account blocks the lock.
        /// </summary>
        public bool CanAddGlobalLock()
        {
            var activity = _activityRepository.GetAll().FirstOrDefault(a => a.OsUserName != Environment.UserName || a.MachineName != Environment.MachineName);

            return activity == null;
        }
    }
}
