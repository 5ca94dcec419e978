/*
 * Holds a role name, empty by default, with optional business, product-instance and role ids.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class HRUserRole
    {
        public Guid? BusinessId { get; set; }
        public Guid? ProductInstanceId { get; set; }
        public Guid? RoleId { get; set; }
        public string RoleName { get; set; } = string.Empty;
    }
}
