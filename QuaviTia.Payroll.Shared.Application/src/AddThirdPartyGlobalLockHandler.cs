/*
 * Takes a global lock for a third-party caller, with stricter checks than the plain global lock.
 * After clearing this machine's temporary "Connected" rows, it refuses the lock if either of two
 * conditions holds. The first is that the current session user has a row on this machine while the
 * payroll desktop process has the UI module loaded. The second is that any row belongs to another
 * user name or another machine. On success a Global row for the current user is added, and
 * refusals and exceptions come back in the response.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using Activity = QuaviTia.Payroll.Shared.Domain.Activity;

namespace QuaviTia.Payroll.Shared.Application
{
    public class AddThirdPartyGlobalLockHandler : IRequestHandler<AddThirdPartyGlobalLockRequest, AddThirdPartyGlobalLockResponse>
    {
        /// <summary>
        /// Name of the process that IsPayrollRunning searches for; that process's module paths are
        /// then checked for PayrollUIModuleName.
        /// </summary>
        private const string PayrollProcessName = "SBDDesktop";
        private const string PayrollUIModuleName = "VallaZoApplication";

        private readonly IActivityRepository _activityRepository;
        private readonly ISessionSettings _sessionSettings;

        public AddThirdPartyGlobalLockHandler(ISessionSettings sessionSettings, IActivityRepository activityRepository)
        {
            _sessionSettings = sessionSettings;
            _activityRepository = activityRepository;
        }
        public async Task<AddThirdPartyGlobalLockResponse> Handle(AddThirdPartyGlobalLockRequest request, CancellationToken cancellationToken)
        {
            var response = new AddThirdPartyGlobalLockResponse();

            try
            {
                // The result of clearing the temporary rows is ignored and does not affect the
                // checks that follow.
                await ActivityHelper.RemoveLocksAsync(_activityRepository, ActivityHelper.TemporaryLockUsername);

                if (CanAddThirdPartyGlobalLock())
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
                response.Messages.Add($"Cannot lock Payroll database. Exception thrown: '{string.Join("', Inner exception: '", ex.Messages())}'.");
            }

            return response;
        }

        public bool CanAddThirdPartyGlobalLock()
        {
            var activities = _activityRepository.GetAll();
            // Both checks read the same query. For example, a table holding only a row for the
            // current user on this machine, with the UI not running, passes both checks and allows
            // the lock.
            return !IsUserLoggedIntoPayrollUI(activities) && !IsOtherUserLoggedIn(activities);
        }

        private bool IsUserLoggedIntoPayrollUI(IQueryable<Activity> activities)
        {
            // Rows are matched by session user name and machine, not by OS user.
            var currentUserActivity = activities
                .FirstOrDefault(a => a.UserName == _sessionSettings.CurrentUser.Name && a.MachineName == Environment.MachineName);
            return currentUserActivity != null && IsPayrollRunning();
        }

        private bool IsOtherUserLoggedIn(IQueryable<Activity> activities)
        {
            // A row for the current user name on a different machine counts here as another user
            // and blocks the lock.
            var nonCurrentUserActivity = activities
                .Count(a => !(a.UserName == _sessionSettings.CurrentUser.Name && a.MachineName == Environment.MachineName));
            return nonCurrentUserActivity > 0;
        }

        /// <summary>
        /// Virtual, so a derived class can replace the process scan. Returns true as soon as any
        /// module path of a matching process contains the module name. Any exception, such as one
        /// raised while reading a process's modules, ends the scan and yields false.
        /// </summary>
        protected virtual bool IsPayrollRunning()
        {
            var processes = Process.GetProcessesByName(PayrollProcessName);
            try
            {
                foreach (Process p in processes)
                {
                    foreach (ProcessModule pmodule in p.Modules)
                    {
                        if (pmodule.FileName.Contains(PayrollUIModuleName))
                            return true;
                    }

                }
            }
            catch
            {
            }
            return false;
        }
    }
}
