/*
 * Declares the JSON shapes that OrgClient sends to and reads from the organisation service. The
 * request bodies invite a user, change a user's roles, and change a business or one of its
 * addresses. The response bodies cover account users, user roles and a business's full
 * information. Each property's wire name is fixed by JsonPropertyName, so renaming a C# property
 * leaves the JSON unchanged, while changing the attribute text changes what is sent or read.
 * Collection properties start as empty collections, so a reply missing that member reads as empty
 * rather than null, and a new request model holds an empty collection until it is filled. The
 * business information reply nests the business, its owner and its product instances, and each
 * instance nests subscriptions, which nest licences.
 */
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    // The models of the organisation operations this product calls, written from the mappings and
    // client calls that read and fill them (the generated ones are in no file).

    /// <summary>
    /// An invitation of a user (by email) to a business, with the roles the user is to have
    /// </summary>
    public class V1CreateUserBusinessInviteRequestModel
    {
        /// <summary>
        /// The inviter, email and locale are free text passed as set, and nothing here checks their
        /// form.
        /// </summary>
        [JsonPropertyName("IssuedBy")]
        public string IssuedBy { get; set; }

        [JsonPropertyName("Email")]
        public string Email { get; set; }

        [JsonPropertyName("Locale")]
        public string Locale { get; set; }

        /// <summary>
        /// This is a plain bool, so an unset value is false and is never missing from the object.
        /// </summary>
        [JsonPropertyName("AutoAccept")]
        public bool AutoAccept { get; set; }

        /// <summary>
        /// Each entry names a product instance and a role in it. Roles4 carries no business id,
        /// because the business is the one in the request path of
        /// V1BusinessesInvitationsUserPostAsync.
        /// </summary>
        [JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles4> Roles { get; set; } = new System.Collections.ObjectModel.Collection<Roles4>();
    }

    /// <summary>
    /// A role in a product instance
    /// </summary>
    public class Roles4
    {
        /// <summary>
        /// Both ids are plain Guids, so neither can be left null, unlike the nullable ids of
        /// RolesRemoved.
        /// </summary>
        [JsonPropertyName("ProductInstanceId")]
        public System.Guid ProductInstanceId { get; set; }

        [JsonPropertyName("RoleId")]
        public System.Guid RoleId { get; set; }
    }

    /// <summary>
    /// Roles to give to and take from a user of the account
    /// </summary>
    public class V1UpdateAccountUserRequestModel
    {
        /// <summary>
        /// Both lists use the RolesRemoved type, so an added role and a removed role have the same
        /// shape. Either list may stay empty to only add roles or only remove them.
        /// </summary>
        [JsonPropertyName("RolesAdded")]
        public System.Collections.Generic.ICollection<RolesRemoved> RolesAdded { get; set; } = new System.Collections.ObjectModel.Collection<RolesRemoved>();

        [JsonPropertyName("RolesRemoved")]
        public System.Collections.Generic.ICollection<RolesRemoved> RolesRemoved { get; set; } = new System.Collections.ObjectModel.Collection<RolesRemoved>();
    }

    /// <summary>
    /// A role of a user in a business's product instance
    /// </summary>
    public class RolesRemoved
    {
        /// <summary>
        /// Each id is nullable, so an entry can leave out the business or the product instance.
        /// </summary>
        [JsonPropertyName("BusinessId")]
        public System.Guid? BusinessId { get; set; }

        [JsonPropertyName("ProductInstanceId")]
        public System.Guid? ProductInstanceId { get; set; }

        [JsonPropertyName("RoleId")]
        public System.Guid? RoleId { get; set; }
    }

    /// <summary>
    /// The business details to change
    /// </summary>
    public class V1UpdateBusinessResponseModel
    {
        /// <summary>
        /// This model is the PATCH body of V1BusinessesPatchAsync despite its name. It carries no
        /// id, since the business is named in the path, and all its members are strings that may be
        /// null.
        /// </summary>
        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("DisplayName")]
        public string DisplayName { get; set; }

        [JsonPropertyName("Email")]
        public string Email { get; set; }

        [JsonPropertyName("Telephone")]
        public string Telephone { get; set; }

        [JsonPropertyName("TaxNumber")]
        public string TaxNumber { get; set; }

        [JsonPropertyName("RegisteredLocation")]
        public string RegisteredLocation { get; set; }

        [JsonPropertyName("RegisteredCountry")]
        public string RegisteredCountry { get; set; }

        /// <summary>
        /// CountryCode sits beside RegisteredCountry. Both are sent as given, and nothing here
        /// keeps them in step.
        /// </summary>
        [JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; }
    }

    /// <summary>
    /// An address of the business to change
    /// </summary>
    public class V1UpdateBusinessAddressRequestModel
    {
        /// <summary>
        /// This model has the members of Addresses except Id, because the address being changed is
        /// named in the path of V1BusinessesAddressesPatchAsync instead.
        /// </summary>
        [JsonPropertyName("Type")]
        public string Type { get; set; }

        [JsonPropertyName("Line1")]
        public string Line1 { get; set; }

        [JsonPropertyName("Line2")]
        public string Line2 { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("State")]
        public string State { get; set; }

        [JsonPropertyName("County")]
        public string County { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("Country")]
        public string Country { get; set; }
    }

    /// <summary>
    /// A user of the account
    /// </summary>
    public class Anonymous18
    {
        /// <summary>
        /// This is an element of the user list returned by V1AccountsUsersGetAsync, and it has the
        /// members of Owner except UserAuths.
        /// </summary>
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Email")]
        public string Email { get; set; }

        [JsonPropertyName("FirstName")]
        public string FirstName { get; set; }

        [JsonPropertyName("LastName")]
        public string LastName { get; set; }
    }

    /// <summary>
    /// A role of a user of the account, in a business's product instance
    /// </summary>
    public class Anonymous24
    {
        /// <summary>
        /// This is an element of the paged role list returned by V1AccountsUsersRolesGetAsync. Each
        /// reference is an IdName and is null when the reply leaves it out.
        /// </summary>
        [JsonPropertyName("Business")]
        public IdName Business { get; set; }

        [JsonPropertyName("ProductInstance")]
        public IdName ProductInstance { get; set; }

        [JsonPropertyName("Role")]
        public IdName Role { get; set; }
    }

    /// <summary>
    /// A role of a user of the account
    /// </summary>
    public class V1GetUserRoleByIdResponseModel
    {
        /// <summary>
        /// The single-role read returns the same three references as Anonymous24, with an Id added.
        /// </summary>
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Business")]
        public IdName Business { get; set; }

        [JsonPropertyName("ProductInstance")]
        public IdName ProductInstance { get; set; }

        [JsonPropertyName("Role")]
        public IdName Role { get; set; }
    }

    /// <summary>
    /// A business, product instance or role named by the service's id
    /// </summary>
    public class IdName
    {
        /// <summary>
        /// IdName is shared by the role models for their business, product instance and role
        /// references. Name is the service's text and may be null.
        /// </summary>
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// A business with its owner and product instances
    /// </summary>
    public class V1GetBusinessInformationResponseModel
    {
        /// <summary>
        /// Business and Owner have no initialiser, so they are null when the reply leaves them out,
        /// while ProductInstances starts empty.
        /// </summary>
        [JsonPropertyName("Business")]
        public Business5 Business { get; set; }

        [JsonPropertyName("Owner")]
        public Owner Owner { get; set; }

        [JsonPropertyName("ProductInstances")]
        public System.Collections.Generic.ICollection<ProductInstances7> ProductInstances { get; set; } = new System.Collections.ObjectModel.Collection<ProductInstances7>();
    }

    /// <summary>
    /// A business
    /// </summary>
    public class Business5
    {
        /// <summary>
        /// Id is read as text while AccountId and TemplateId are Guids, so a business id is not
        /// parsed or checked as a Guid on reading.
        /// </summary>
        [JsonPropertyName("Id")]
        public string Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("DisplayName")]
        public string DisplayName { get; set; }

        [JsonPropertyName("Telephone")]
        public string Telephone { get; set; }

        [JsonPropertyName("Mobile")]
        public string Mobile { get; set; }

        [JsonPropertyName("Website")]
        public string Website { get; set; }

        [JsonPropertyName("AccountId")]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("ExternalSource")]
        public string ExternalSource { get; set; }

        [JsonPropertyName("ExternalId")]
        public string ExternalId { get; set; }

        /// <summary>
        /// CreatedAt and UpdatedAt are not nullable, so a reply without them still yields a value:
        /// the type's default.
        /// </summary>
        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset UpdatedAt { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }

        [JsonPropertyName("TaxNumber")]
        public string TaxNumber { get; set; }

        [JsonPropertyName("RegisteredCountry")]
        public string RegisteredCountry { get; set; }

        [JsonPropertyName("RegisteredLocation")]
        public string RegisteredLocation { get; set; }

        [JsonPropertyName("TemplateId")]
        public System.Guid TemplateId { get; set; }

        [JsonPropertyName("BusinessTypeCode")]
        public string BusinessTypeCode { get; set; }

        [JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; }

        [JsonPropertyName("Identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// The user counts are nullable, so a missing count reads as null and stays distinct from
        /// zero.
        /// </summary>
        [JsonPropertyName("TotalUsers")]
        public int? TotalUsers { get; set; }

        [JsonPropertyName("TotalPendingUsers")]
        public int? TotalPendingUsers { get; set; }

        /// <summary>
        /// BackOfficeSources is a List with no initialiser, so it is null when absent. This differs
        /// from the three collections at the end of this class, which start empty.
        /// </summary>
        [JsonPropertyName("BackOfficeSources")]
        public System.Collections.Generic.List<string> BackOfficeSources { get; set; }

        /// <summary>
        /// These are plain bools, so a reply without them reads as false.
        /// </summary>
        [JsonPropertyName("IsPartner")]
        public bool IsPartner { get; set; }

        [JsonPropertyName("IsAccountant")]
        public bool IsAccountant { get; set; }

        [JsonPropertyName("RelatedAccountants")]
        public System.Collections.Generic.ICollection<RelatedAccountants> RelatedAccountants { get; set; } = new System.Collections.ObjectModel.Collection<RelatedAccountants>();

        [JsonPropertyName("Addresses")]
        public System.Collections.Generic.ICollection<Addresses> Addresses { get; set; } = new System.Collections.ObjectModel.Collection<Addresses>();

        [JsonPropertyName("BusinessSettings")]
        public System.Collections.Generic.ICollection<BusinessSettings> BusinessSettings { get; set; } = new System.Collections.ObjectModel.Collection<BusinessSettings>();
    }

    /// <summary>
    /// A business related to this one (its accountant)
    /// </summary>
    public class RelatedAccountants
    {
        /// <summary>
        /// The ids here are Guids, while the related business's type and owner email are free text.
        /// </summary>
        [JsonPropertyName("BusinessId")]
        public System.Guid BusinessId { get; set; }

        [JsonPropertyName("BusinessName")]
        public string BusinessName { get; set; }

        [JsonPropertyName("AccountId")]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("Type")]
        public string Type { get; set; }

        [JsonPropertyName("OwnerUserEmail")]
        public string OwnerUserEmail { get; set; }

        [JsonPropertyName("OwnerUserId")]
        public System.Guid OwnerUserId { get; set; }
    }

    /// <summary>
    /// An address of the business; Type "main" is the registered one
    /// </summary>
    public class Addresses
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Type")]
        public string Type { get; set; }

        [JsonPropertyName("Line1")]
        public string Line1 { get; set; }

        [JsonPropertyName("Line2")]
        public string Line2 { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("State")]
        public string State { get; set; }

        [JsonPropertyName("County")]
        public string County { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("Country")]
        public string Country { get; set; }
    }

    /// <summary>
    /// A setting of the business
    /// </summary>
    public class BusinessSettings
    {
        [JsonPropertyName("BusinessId")]
        public System.Guid BusinessId { get; set; }

        /// <summary>
        /// Key names the setting. Value and Schema are kept as text, so any structure in them is
        /// left to the reader to parse.
        /// </summary>
        [JsonPropertyName("Key")]
        public string Key { get; set; }

        [JsonPropertyName("OwnerId")]
        public string OwnerId { get; set; }

        [JsonPropertyName("ReadMode")]
        public string ReadMode { get; set; }

        [JsonPropertyName("WriteMode")]
        public string WriteMode { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        public string CreatedBy { get; set; }

        [JsonPropertyName("Value")]
        public string Value { get; set; }

        [JsonPropertyName("Schema")]
        public string Schema { get; set; }

        /// <summary>
        /// UpdatedAt is nullable while CreatedAt is not, so a setting without an update time reads
        /// as null rather than a default date.
        /// </summary>
        [JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        public string UpdatedBy { get; set; }
    }

    /// <summary>
    /// The user who owns the business
    /// </summary>
    public class Owner
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Email")]
        public string Email { get; set; }

        [JsonPropertyName("FirstName")]
        public string FirstName { get; set; }

        [JsonPropertyName("LastName")]
        public string LastName { get; set; }

        /// <summary>
        /// UserAuths starts empty, so an owner with no listed sign-ins gives an empty collection
        /// unless the reply sends null.
        /// </summary>
        [JsonPropertyName("UserAuths")]
        public System.Collections.Generic.ICollection<UserAuths9> UserAuths { get; set; } = new System.Collections.ObjectModel.Collection<UserAuths9>();
    }

    /// <summary>
    /// A sign-in of the owner
    /// </summary>
    public class UserAuths9
    {
        /// <summary>
        /// The provider and principal ids are text, read as the service sends them.
        /// </summary>
        [JsonPropertyName("ProviderId")]
        public string ProviderId { get; set; }

        [JsonPropertyName("ProviderType")]
        public string ProviderType { get; set; }

        [JsonPropertyName("PrincipalId")]
        public string PrincipalId { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }
    }

    /// <summary>
    /// A product instance of the business
    /// </summary>
    public class ProductInstances7
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("AccountId")]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("TenantId")]
        public System.Guid TenantId { get; set; }

        [JsonPropertyName("ProductCode")]
        public string ProductCode { get; set; }

        [JsonPropertyName("LaunchUrl")]
        public string LaunchUrl { get; set; }

        /// <summary>
        /// Status is the enum below, so a status name the enum lacks makes reading the whole reply
        /// fail. Subscriptions2.Status, by contrast, is a string and takes any value.
        /// </summary>
        [JsonPropertyName("Status")]
        public ProductInstances7Status Status { get; set; }

        [JsonPropertyName("IsTrial")]
        public bool IsTrial { get; set; }

        [JsonPropertyName("IsExpired")]
        public bool IsExpired { get; set; }

        /// <summary>
        /// ExpiresAt is not nullable, so an instance with no expiry in the reply reads as the
        /// type's default date.
        /// </summary>
        [JsonPropertyName("ExpiresAt")]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("Subscriptions")]
        public System.Collections.Generic.ICollection<Subscriptions2> Subscriptions { get; set; } = new System.Collections.ObjectModel.Collection<Subscriptions2>();
    }

    /// <summary>
    /// The state of a product instance
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum ProductInstances7Status
    {
        /// <summary>
        /// The converter writes these by name, so the numbers matter only in code. Renaming a
        /// member changes the name expected in the JSON.
        /// </summary>
        Active = 0,
        NoLicense = 1,
        Cancelled = 2,
        Expired = 3,
        Blocked = 4,
        Pending = 5,
        Reset = 6
    }

    /// <summary>
    /// A subscription of a product instance
    /// </summary>
    public class Subscriptions2
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// ManagingAccountId and SubscriptionId are text, so they are not parsed as Guids, unlike
        /// Id.
        /// </summary>
        [JsonPropertyName("ManagingAccountId")]
        public string ManagingAccountId { get; set; }

        [JsonPropertyName("SubscriptionId")]
        public string SubscriptionId { get; set; }

        [JsonPropertyName("Status")]
        public string Status { get; set; }

        [JsonPropertyName("BackOfficeId")]
        public string BackOfficeId { get; set; }

        /// <summary>
        /// The back office members are text as sent. BackOfficeSource here holds one value, where
        /// Business5.BackOfficeSources is a list.
        /// </summary>
        [JsonPropertyName("BackOfficeSource")]
        public string BackOfficeSource { get; set; }

        [JsonPropertyName("BackOfficeSalesPartner")]
        public string BackOfficeSalesPartner { get; set; }

        [JsonPropertyName("IsTrial")]
        public bool IsTrial { get; set; }

        [JsonPropertyName("IsExpired")]
        public bool IsExpired { get; set; }

        [JsonPropertyName("ExpiresAt")]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Licenses starts empty. Each licence carries its own trial flag, expiry and product code,
        /// separate from the subscription's.
        /// </summary>
        [JsonPropertyName("Licenses")]
        public System.Collections.Generic.ICollection<Licenses3> Licenses { get; set; } = new System.Collections.ObjectModel.Collection<Licenses3>();
    }

    /// <summary>
    /// A licence of a subscription
    /// </summary>
    public class Licenses3
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("ProductCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// The licence type is free text, with no enum to limit it.
        /// </summary>
        [JsonPropertyName("ProductLicenseType")]
        public string ProductLicenseType { get; set; }

        [JsonPropertyName("ExpiresAt")]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [JsonPropertyName("IsTrial")]
        public bool IsTrial { get; set; }

        [JsonPropertyName("IsExpired")]
        public bool IsExpired { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// UpdatedAt is not nullable here, unlike on BusinessSettings, so a missing value reads as
        /// the default date.
        /// </summary>
        [JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset UpdatedAt { get; set; }
    }
}
