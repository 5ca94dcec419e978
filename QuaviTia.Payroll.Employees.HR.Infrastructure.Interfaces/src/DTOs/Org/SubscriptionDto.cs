/*
 * Subscription of a product instance. Its own Id is a Guid while SubscriptionId and
 * ManagingAccountId are plain strings. Licenses holds OrgLicenseDto entries and is null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class SubscriptionDto
    {
        public Guid Id { get; set; }
        public string ManagingAccountId { get; set; }
        public string SubscriptionId { get; set; }
        public string Status { get; set; }
        public string BackOfficeId { get; set; }
        public string BackOfficeSource { get; set; }
        public string BackOfficeSalesPartner { get; set; }
        public bool IsTrial { get; set; }
        public bool IsExpired { get; set; }
        public DateTimeOffset ExpiresAt { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public List<OrgLicenseDto> Licenses { get; set; }
    }
}
