/*
 * Licence record whose IsTrial and IsExpired flags are stored as given. They are not derived from
 * ExpiresAt here, so the two can disagree.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class OrgLicenseDto
    {
        public Guid Id { get; set; }
        public string ProductCode { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTimeOffset ExpiresAt { get; set; }
        public bool IsTrial { get; set; }
        public bool IsExpired { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public DateTimeOffset UpdatedAt { get; set; }
    }
}
