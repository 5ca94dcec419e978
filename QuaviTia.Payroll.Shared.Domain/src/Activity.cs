/*
 * A plain data record pairing machine, user and OS user names with a lock value and an integer
 * reference.
 */
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class Activity
    {
        public string MachineName { get; set; }

        public string UserName { get; set; }

        public LockType Lock { get; set; }

        public int Reference { get; set; }

        public string OsUserName { get; set; }
    }
}
