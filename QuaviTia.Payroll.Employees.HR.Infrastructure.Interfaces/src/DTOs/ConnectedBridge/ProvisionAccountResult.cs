/*
 * Result types returned by IConnectedBridgeClientApi.RegisterCompanyAsync for a provisioned
 * account. ProvisionAccountResult holds the created ids, each product instance with its licences,
 * and an AuthIds block. Every id is a nullable Guid, so a value left unset stays null rather than
 * becoming a default Guid.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    public class ProvisionAccountResult
    {
        public Guid? UserId { get; set; }
        public Guid? AccountId { get; set; }
        public Guid? BusinessId { get; set; }
        public Guid? ProductSubscriptionId { get; set; } 
        /// <summary>
        /// Not initialised here, so it is null until assigned; a reader must check before iterating
        /// it.
        /// </summary>
        public List<ProductInstance> ProductInstances { get; set; }
        public AuthIds Auth { get; set; }
    }

    public class ProductInstance
    {
        public Guid? Id { get; set; }
        public Guid? TenantId { get; set; }
        public string ProductCode { get; set; }
        public List<ProductLicence> ProductLicences { get; set; }
    }

    public class ProductLicence
    {
        public Guid? Id { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTimeOffset? Expires { get; set; }
    }

    public class AuthIds
    {
        public Guid? OrganisationId { get; set; }
        public Guid? CompanyId { get; set; }
        public string SigningKey { get; set; }
    }
}
