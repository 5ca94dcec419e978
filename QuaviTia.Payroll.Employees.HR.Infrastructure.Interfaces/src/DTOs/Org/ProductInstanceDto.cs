/*
 * Product instance of an account. It nests Subscriptions, and each SubscriptionDto nests its
 * Licenses, so licences are reached through instance, then subscription. Subscriptions is null
 * until assigned, and IsExpired is stored as given rather than computed from ExpiresAt.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Org
{
    public class ProductInstanceDto
    {
        public Guid Id { get; set; }
        public Guid AccountId { get; set; }
        public Guid TenantId { get; set; }
        public string ProductCode { get; set; }
        public string LaunchUrl { get; set; }
        public ProductInstanceStatusDto Status { get; set; }
        public ProductInstanceTypeDto ProductType { get; set; }
        public bool IsTrial { get; set; }
        public bool IsExpired { get; set; }
        public DateTimeOffset ExpiresAt { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public DateTimeOffset UpdatedAt { get; set; }
        public List<SubscriptionDto> Subscriptions { get; set; }
    }
}
