/*
 * Entity for a user record with login and security question fields, per-frequency access settings
 * and message suppression settings. It links to one history data filter and to a set of access
 * rights, which the constructor starts as an empty set.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblUserNames
    {
        public SgtblUserNames()
        {
            SgtblAccessRights = new HashSet<SgtblAccessRights>();
        }

        /// <summary>
        /// Reference is a short, so its values stay within -32768 to 32767.
        /// </summary>
        public short Reference { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int? SecurityClearance { get; set; }
        public int? SuppressEmployeeMessages { get; set; }
        public int? SuppressProcessMessages { get; set; }
        public int? SuppressOtherMessages { get; set; }
        public int? AccessWeekly { get; set; }
        public int? AccessFort { get; set; }
        public int? AccessFour { get; set; }
        public int? AccessMonthly { get; set; }
        public int? AccessLower { get; set; }
        public int? SuppressAutoEnrolMessages { get; set; }
        public string SecurityQuestion { get; set; }
        public string SecurityAnswer { get; set; }
        /// <summary>
        /// BureauManagerCreated is non-nullable and reads false when unset. AccessAnnually beside
        /// it is bool?, while the other access settings are int?.
        /// </summary>
        public bool BureauManagerCreated { get; set; }
        public bool? AccessAnnually { get; set; }
        public string Uuid { get; set; }

        public virtual SgtblHistDataFilter SgtblHistDataFilter { get; set; }
        public virtual ICollection<SgtblAccessRights> SgtblAccessRights { get; set; }
    }
}
