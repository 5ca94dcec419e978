/*
 * Creates and removes the activity rows that serve as database locks. Each row is stamped with the
 * current machine and OS user, and removal is limited to rows that carry both.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Application
{
    internal static class ActivityHelper
    {
        /// <summary>
        /// User name on temporary connection rows. The lock handlers clear these rows for this
        /// machine before taking or releasing a global lock.
        /// </summary>
        internal const string TemporaryLockUsername = "Connected";
        /// <summary>
        /// Removes all resource locks held by the given user on this machine
        /// </summary>
        public static async Task<IResult<bool>> RemoveLocksAsync(IActivityRepository activityRepository, string username)
        {
            // Only rows from this machine, this OS user and the given user name match, so rows
            // from other machines or OS accounts are never removed here.
            var connections = activityRepository.GetAll().Where(a => a.MachineName == Environment.MachineName && a.OsUserName == Environment.UserName && a.UserName == username);
            // Succeeded reports whether any matching row existed, not whether each removal worked.
            // With no match the result is false and nothing is removed.
            var hasLocks = connections.Count() > 0;

            foreach (var conn in connections)
            {
                await activityRepository.RemoveAsync(conn);
            }

            return new Result<bool>
            {
                Succeeded = hasLocks
            };
        }

        /// <summary>
        /// The row is stamped with the current machine and OS user so that RemoveLocksAsync on the
        /// same machine can find it later. Reference defaults to 0.
        /// </summary>
        internal static Activity CreateActivity(LockType lockType, string userName, int reference = 0)
        {
            return new Activity
            {
                Lock = lockType,
                MachineName = Environment.MachineName,
                OsUserName = Environment.UserName,
                Reference = reference,
                UserName = userName
            };
        }
    }
}
