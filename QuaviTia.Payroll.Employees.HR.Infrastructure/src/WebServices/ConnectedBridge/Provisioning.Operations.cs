/*
 * Defines the JSON shapes of the provisioning call. V4ProvisionAccountRequestModel nests the
 * fabric, account, licence, user, subscription, product licence and business parts sent as the
 * POST body. Response4, with ProductInstances, ProductLicences and Auth, is what the reply is read
 * into. Every property has an explicit JsonPropertyName, so the wire names stay fixed whatever the
 * C# names are. Collections start empty, so an unset list is sent as [] and a reply that omits one
 * still gives an empty collection.
 */
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge
{
    // The models of the account provisioning operation, written from the registration DTOs that
    // fill it and the result it is read into (the generated ones are in no file).

    /// <summary>
    /// An account to provision: its user, business, licence and product subscription
    /// </summary>
    public class V4ProvisionAccountRequestModel
    {
        /// <summary>
        /// Unset nested parts are written as JSON null rather than left out, since the client's
        /// default options write null properties.
        /// </summary>
        [JsonPropertyName("ServiceFabric")]
        public ServiceFabric ServiceFabric { get; set; }

        [JsonPropertyName("AccountInfo")]
        public AccountInfo AccountInfo { get; set; }

        [JsonPropertyName("License")]
        public License License { get; set; }

        [JsonPropertyName("UserInfo")]
        public UserInfo UserInfo { get; set; }

        [JsonPropertyName("ProductSubscription")]
        public ProductSubscription ProductSubscription { get; set; }

        /// <summary>
        /// Starts empty, so a request with no product licences sends [] rather than null.
        /// </summary>
        [JsonPropertyName("ProductLicenseInfo")]
        public System.Collections.Generic.ICollection<ProductLicenseInfo> ProductLicenseInfo { get; set; } = new System.Collections.ObjectModel.Collection<ProductLicenseInfo>();

        [JsonPropertyName("BusinessInfo")]
        public BusinessInfo BusinessInfo { get; set; }
    }

    /// <summary>
    /// Licensing parameters of the service fabric
    /// </summary>
    public class ServiceFabric
    {
        [JsonPropertyName("Application")]
        public string Application { get; set; }

        [JsonPropertyName("Version")]
        public string Version { get; set; }

        [JsonPropertyName("Provider")]
        public string Provider { get; set; }

        [JsonPropertyName("LicenseData")]
        public string LicenseData { get; set; }

        /// <summary>
        /// Nullable, so an unset id is written as JSON null instead of a Guid value.
        /// </summary>
        [JsonPropertyName("AuthOrganizationId")]
        public System.Guid? AuthOrganizationId { get; set; }

        [JsonPropertyName("AuthCompanyId")]
        public System.Guid? AuthCompanyId { get; set; }

        [JsonPropertyName("AuthCountryCode")]
        public string AuthCountryCode { get; set; }
    }

    /// <summary>
    /// The account
    /// </summary>
    public class AccountInfo
    {
        [JsonPropertyName("ExternalId")]
        public string ExternalId { get; set; }

        [JsonPropertyName("ExternalSource")]
        public string ExternalSource { get; set; }
    }

    /// <summary>
    /// The licence of the product
    /// </summary>
    public class License
    {
        [JsonPropertyName("Application")]
        public string Application { get; set; }

        [JsonPropertyName("Version")]
        public string Version { get; set; }

        [JsonPropertyName("Provider")]
        public string Provider { get; set; }

        /// <summary>
        /// The wire name here is LicenceData, while ServiceFabric uses LicenseData; each must match
        /// the service exactly as written.
        /// </summary>
        [JsonPropertyName("LicenceData")]
        public string LicenceData { get; set; }
    }

    /// <summary>
    /// The user who registers the account
    /// </summary>
    public class UserInfo
    {
        [JsonPropertyName("Email")]
        public string Email { get; set; }

        [JsonPropertyName("FirstName")]
        public string FirstName { get; set; }

        [JsonPropertyName("LastName")]
        public string LastName { get; set; }

        [JsonPropertyName("Locale")]
        public string Locale { get; set; }
    }

    /// <summary>
    /// The product subscription
    /// </summary>
    public class ProductSubscription
    {
        /// <summary>
        /// These ids are plain strings, not Guids, so they are sent exactly as set with no format
        /// check.
        /// </summary>
        [JsonPropertyName("ManagingAccountId")]
        public string ManagingAccountId { get; set; }

        [JsonPropertyName("SubscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonPropertyName("Origin")]
        public string Origin { get; set; }

        [JsonPropertyName("BackOfficeId")]
        public string BackOfficeId { get; set; }

        [JsonPropertyName("BackOfficeSource")]
        public string BackOfficeSource { get; set; }
    }

    /// <summary>
    /// A product licence
    /// </summary>
    public class ProductLicenseInfo
    {
        [JsonPropertyName("Product")]
        public string Product { get; set; }

        [JsonPropertyName("ProductLicenseType")]
        public string ProductLicenseType { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset expiry is sent as DateTime.MinValue rather than
        /// null.
        /// </summary>
        [JsonPropertyName("Expires")]
        public System.DateTime Expires { get; set; }
    }

    /// <summary>
    /// The business to create under the account
    /// </summary>
    public class BusinessInfo
    {
        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("ExternalId")]
        public string ExternalId { get; set; }

        [JsonPropertyName("ExternalSource")]
        public string ExternalSource { get; set; }

        [JsonPropertyName("Telephone")]
        public string Telephone { get; set; }

        [JsonPropertyName("TaxNumber")]
        public string TaxNumber { get; set; }

        [JsonPropertyName("RegisteredLocation")]
        public string RegisteredLocation { get; set; }

        [JsonPropertyName("RegisteredCountry")]
        public string RegisteredCountry { get; set; }

        [JsonPropertyName("AddressType")]
        public string AddressType { get; set; }

        [JsonPropertyName("Line1")]
        public string Line1 { get; set; }

        [JsonPropertyName("Line2")]
        public string Line2 { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("Country")]
        public string Country { get; set; }
    }

    /// <summary>
    /// The provisioned account: the ids of its user, account, business, subscription and product instances
    /// </summary>
    public class Response4
    {
        /// <summary>
        /// Every id in the reply is nullable, so one the service omits or sends as null reads as
        /// null rather than failing deserialization.
        /// </summary>
        [JsonPropertyName("UserId")]
        public System.Guid? UserId { get; set; }

        [JsonPropertyName("AccountId")]
        public System.Guid? AccountId { get; set; }

        [JsonPropertyName("BusinessId")]
        public System.Guid? BusinessId { get; set; }

        [JsonPropertyName("ProductSubscriptionId")]
        public System.Guid? ProductSubscriptionId { get; set; }

        /// <summary>
        /// Keeps its empty initial value when the reply has no ProductInstances member, so callers
        /// can enumerate it without a null check.
        /// </summary>
        [JsonPropertyName("ProductInstances")]
        public System.Collections.Generic.ICollection<ProductInstances> ProductInstances { get; set; } = new System.Collections.ObjectModel.Collection<ProductInstances>();

        [JsonPropertyName("Auth")]
        public Auth Auth { get; set; }
    }

    /// <summary>
    /// A provisioned product instance
    /// </summary>
    public class ProductInstances
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("TenantId")]
        public System.Guid? TenantId { get; set; }

        [JsonPropertyName("ProductCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// Stays empty when the reply omits ProductLicences, as with ProductInstances above.
        /// </summary>
        [JsonPropertyName("ProductLicences")]
        public System.Collections.Generic.ICollection<ProductLicences> ProductLicences { get; set; } = new System.Collections.ObjectModel.Collection<ProductLicences>();
    }

    /// <summary>
    /// A licence of a provisioned product instance
    /// </summary>
    public class ProductLicences
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("ProductLicenseType")]
        public string ProductLicenseType { get; set; }

        /// <summary>
        /// Unlike the request's DateTime, a nullable DateTimeOffset: a missing expiry reads as
        /// null, and the offset the service sends is kept.
        /// </summary>
        [JsonPropertyName("Expires")]
        public System.DateTimeOffset? Expires { get; set; }
    }

    /// <summary>
    /// The sign-in ids of the provisioned account
    /// </summary>
    public class Auth
    {
        [JsonPropertyName("OrganisationId")]
        public System.Guid? OrganisationId { get; set; }

        [JsonPropertyName("CompanyId")]
        public System.Guid? CompanyId { get; set; }

        [JsonPropertyName("SigningKey")]
        public string SigningKey { get; set; }
    }
}
