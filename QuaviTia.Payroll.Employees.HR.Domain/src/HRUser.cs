/*
 * Describes a user by id, email, status and roles; email starts empty, and roles start as an empty
 * list that callers fill.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class HRUser
    {
        public Guid Id { get; set; }
        public string EmailAddress { get; set; } = string.Empty;
        public HRUserStatus Status { get; set; }
        public ICollection<HRUserRole> Roles { get; private set; }

        public HRUser()
        {
            Roles = new List<HRUserRole>();
        }

    }
}
