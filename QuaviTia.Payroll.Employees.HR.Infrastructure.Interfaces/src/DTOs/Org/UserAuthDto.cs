/*
 * Authentication link of a user: provider details, principal id and creation time.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class UserAuthDto
    {
        public string ProviderId { get; set; }
        public string ProviderType { get; set; }
        public string PrincipalId { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
    }
}
