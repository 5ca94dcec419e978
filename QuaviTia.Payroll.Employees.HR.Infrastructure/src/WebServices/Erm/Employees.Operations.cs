using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    // The models of the employee operations this product calls, written from the mappings, patch
    // builders and client calls that read and fill them (the generated ones are in no file).

    /// <summary>
    /// The employee sub type
    /// </summary>
    public class SubType
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// A gender, by the service's id
    /// </summary>
    public class Gender
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// A marital status, by the service's id
    /// </summary>
    public class MaritalStatus
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// An address type, by the service's id
    /// </summary>
    public class AddressTypes
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// An address locale, by the service's id
    /// </summary>
    public class Locale
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// An email type, by the service's id
    /// </summary>
    public class EmailType
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// A phone number type, by the service's id
    /// </summary>
    public class PhoneNumberType
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// A registration number type, by the service's id
    /// </summary>
    public class RegistrationNumberType
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// A setting of the employee
    /// </summary>
    public class Settings
    {
        [JsonPropertyName("Key")]
        public string Key { get; set; }

        [JsonPropertyName("Value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// A dimension tag of the employee
    /// </summary>
    public class Dimensions
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// The ledger account of the employee
    /// </summary>
    public class LedgerAccount
    {
        [JsonPropertyName("Id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class Person3
    {
        [JsonPropertyName("Title")]
        public string Title { get; set; }

        [JsonPropertyName("FirstNames")]
        public string FirstNames { get; set; }

        [JsonPropertyName("LastNames")]
        public string LastNames { get; set; }

        [JsonPropertyName("DateOfBirth")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateOfBirth { get; set; }

        [JsonPropertyName("Gender")]
        public Gender Gender { get; set; }

        [JsonPropertyName("MaritalStatus")]
        public MaritalStatus MaritalStatus { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class Person5
    {
        [JsonPropertyName("Title")]
        public string Title { get; set; }

        [JsonPropertyName("FirstNames")]
        public string FirstNames { get; set; }

        [JsonPropertyName("LastNames")]
        public string LastNames { get; set; }

        [JsonPropertyName("DateOfBirth")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateOfBirth { get; set; }

        [JsonPropertyName("Gender")]
        public Gender Gender { get; set; }

        [JsonPropertyName("MaritalStatus")]
        public MaritalStatus MaritalStatus { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class PhoneNumbers
    {
        [JsonPropertyName("PhoneNumberType")]
        public PhoneNumberType PhoneNumberType { get; set; }

        [JsonPropertyName("Number")]
        public string Number { get; set; }

        [JsonPropertyName("IsMainNumber")]
        public bool IsMainNumber { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class PhoneNumbers3
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("PhoneNumberType")]
        public PhoneNumberType PhoneNumberType { get; set; }

        [JsonPropertyName("Number")]
        public string Number { get; set; }

        [JsonPropertyName("IsMainNumber")]
        public bool IsMainNumber { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class EmailAddresses
    {
        [JsonPropertyName("EmailType")]
        public EmailType EmailType { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("IsMainEmail")]
        public bool IsMainEmail { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class EmailAddresses3
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("EmailType")]
        public EmailType EmailType { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("IsMainEmail")]
        public bool IsMainEmail { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class AdditionalRegistrationNumbers2
    {
        [JsonPropertyName("RegistrationNumberType")]
        public RegistrationNumberType RegistrationNumberType { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class AdditionalRegistrationNumbers3
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("RegistrationNumberType")]
        public RegistrationNumberType RegistrationNumberType { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class AdditionalRegistrationNumbers4
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("RegistrationNumberType")]
        public RegistrationNumberType RegistrationNumberType { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class BankAccounts
    {
        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("BranchCode")]
        public string BranchCode { get; set; }

        [JsonPropertyName("AccountNumber")]
        public string AccountNumber { get; set; }

        [JsonPropertyName("Iban")]
        public string Iban { get; set; }

        [JsonPropertyName("BicSwift")]
        public string BicSwift { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class BankAccounts2
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("BranchCode")]
        public string BranchCode { get; set; }

        [JsonPropertyName("AccountNumber")]
        public string AccountNumber { get; set; }

        [JsonPropertyName("Iban")]
        public string Iban { get; set; }

        [JsonPropertyName("BicSwift")]
        public string BicSwift { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class Addresses3
    {
        [JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("AddressLine1")]
        public string AddressLine1 { get; set; }

        [JsonPropertyName("AddressLine2")]
        public string AddressLine2 { get; set; }

        [JsonPropertyName("Province")]
        public string Province { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("Suburb")]
        public string Suburb { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; }

        [JsonPropertyName("AddressTypes")]
        public System.Collections.Generic.ICollection<AddressTypes> AddressTypes { get; set; } = new System.Collections.ObjectModel.Collection<AddressTypes>();

        [JsonPropertyName("Locale")]
        public Locale Locale { get; set; }
    }

    /// <summary>
    /// An email address to add or change
    /// </summary>
    public class Anonymous8
    {
        [JsonPropertyName("EmailType")]
        public EmailType EmailType { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("IsMainEmail")]
        public bool IsMainEmail { get; set; }
    }

    /// <summary>
    /// Bank account details to add or change
    /// </summary>
    public class Anonymous10
    {
        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("BranchCode")]
        public string BranchCode { get; set; }

        [JsonPropertyName("AccountNumber")]
        public string AccountNumber { get; set; }

        [JsonPropertyName("Iban")]
        public string Iban { get; set; }

        [JsonPropertyName("BicSwift")]
        public string BicSwift { get; set; }
    }

    /// <summary>
    /// A registration number to change
    /// </summary>
    public class Anonymous12
    {
        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// A phone number to add or change
    /// </summary>
    public class Anonymous13
    {
        [JsonPropertyName("PhoneNumberType")]
        public PhoneNumberType PhoneNumberType { get; set; }

        [JsonPropertyName("Number")]
        public string Number { get; set; }

        [JsonPropertyName("IsMainNumber")]
        public bool IsMainNumber { get; set; }
    }

    /// <summary>
    /// An address to add
    /// </summary>
    public class V1CreateAddressForClientRequestModel
    {
        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("AddressLine1")]
        public string AddressLine1 { get; set; }

        [JsonPropertyName("AddressLine2")]
        public string AddressLine2 { get; set; }

        [JsonPropertyName("Province")]
        public string Province { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("Suburb")]
        public string Suburb { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; }

        [JsonPropertyName("AddressTypes")]
        public System.Collections.Generic.ICollection<AddressTypes> AddressTypes { get; set; } = new System.Collections.ObjectModel.Collection<AddressTypes>();

        [JsonPropertyName("Locale")]
        public Locale Locale { get; set; }
    }

    /// <summary>
    /// Address lines to change; a null line is left as it is, an empty one is cleared
    /// </summary>
    public class V1UpdateAddressForClientRequestModel
    {
        [JsonPropertyName("AddressTypes")]
        public System.Collections.Generic.ICollection<AddressTypes> AddressTypes { get; set; }

        [JsonPropertyName("Locale")]
        public Locale Locale { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("AddressLine1")]
        public string AddressLine1 { get; set; }

        [JsonPropertyName("AddressLine2")]
        public string AddressLine2 { get; set; }

        [JsonPropertyName("Province")]
        public string Province { get; set; }

        [JsonPropertyName("City")]
        public string City { get; set; }

        [JsonPropertyName("Suburb")]
        public string Suburb { get; set; }

        [JsonPropertyName("PostCode")]
        public string PostCode { get; set; }

        [JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; }
    }

    /// <summary>
    /// A registration number (such as the NI number) to add
    /// </summary>
    public class V1CreateRegistrationNumberForAnEntityRequestModel
    {
        [JsonPropertyName("RegistrationNumberType")]
        public RegistrationNumberType RegistrationNumberType { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// The id the service gave the record it created
    /// </summary>
    public class Anonymous71
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }
    }

    /// <summary>
    /// An email address as patched
    /// </summary>
    public class Anonymous69
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("EmailType")]
        public EmailType11 EmailType { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("IsMainEmail")]
        public bool IsMainEmail { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class AddressTypes11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class Locale11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class EmailType11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class PhoneNumberType11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class RegistrationNumberType5
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class Gender11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class MaritalStatus11
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class EmailAddresses10
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("EmailType")]
        public EmailType11 EmailType { get; set; }

        [JsonPropertyName("EmailAddress")]
        public string EmailAddress { get; set; }

        [JsonPropertyName("IsMainEmail")]
        public bool IsMainEmail { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class AdditionalRegistrationNumbers7
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("RegistrationNumberType")]
        public RegistrationNumberType5 RegistrationNumberType { get; set; }

        [JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; }
    }

    /// <summary>
    /// The person details of an employee as the service holds them
    /// </summary>
    public class Person17
    {
        [JsonPropertyName("Title")]
        public string Title { get; set; }

        [JsonPropertyName("FirstNames")]
        public string FirstNames { get; set; }

        [JsonPropertyName("LastNames")]
        public string LastNames { get; set; }

        [JsonPropertyName("DateOfBirth")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateOfBirth { get; set; }

        [JsonPropertyName("Gender")]
        public Gender11 Gender { get; set; }

        [JsonPropertyName("MaritalStatus")]
        public MaritalStatus11 MaritalStatus { get; set; }
    }

    /// <summary>
    /// As the service returns or takes it
    /// </summary>
    public class LastChange2
    {
        [JsonPropertyName("ChangedAt")]
        public System.DateTimeOffset? ChangedAt { get; set; }

        [JsonPropertyName("ChangedBy")]
        public string ChangedBy { get; set; }
    }

    /// <summary>
    /// An employee with the collections the expand parameter asked for
    /// </summary>
    public class V2GetEmployeeResponseModel
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("Person")]
        public Person17 Person { get; set; }

        [JsonPropertyName("Name")]
        public string Name { get; set; }

        [JsonPropertyName("EmployeeCode")]
        public string EmployeeCode { get; set; }

        [JsonPropertyName("WorkStartDate")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }

        [JsonPropertyName("WorkEndDate")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }

        [JsonPropertyName("TerminationReason")]
        public string TerminationReason { get; set; }

        [JsonPropertyName("TerminationCode")]
        public string TerminationCode { get; set; }

        [JsonPropertyName("Position")]
        public string Position { get; set; }

        [JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }

        [JsonPropertyName("IsActive")]
        public bool IsActive { get; set; }

        [JsonPropertyName("LocaleCode")]
        public string LocaleCode { get; set; }

        [JsonPropertyName("External")]
        public External External { get; set; }

        [JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("Settings")]
        public System.Collections.Generic.ICollection<Settings> Settings { get; set; } = new System.Collections.ObjectModel.Collection<Settings>();

        [JsonPropertyName("Addresses")]
        public System.Collections.Generic.ICollection<Addresses10> Addresses { get; set; } = new System.Collections.ObjectModel.Collection<Addresses10>();

        [JsonPropertyName("PhoneNumbers")]
        public System.Collections.Generic.ICollection<Anonymous75> PhoneNumbers { get; set; } = new System.Collections.ObjectModel.Collection<Anonymous75>();

        [JsonPropertyName("EmailAddresses")]
        public System.Collections.Generic.ICollection<EmailAddresses10> EmailAddresses { get; set; } = new System.Collections.ObjectModel.Collection<EmailAddresses10>();

        [JsonPropertyName("AdditionalRegistrationNumbers")]
        public System.Collections.Generic.ICollection<AdditionalRegistrationNumbers7> AdditionalRegistrationNumbers { get; set; } = new System.Collections.ObjectModel.Collection<AdditionalRegistrationNumbers7>();

        [JsonPropertyName("BankAccounts")]
        public System.Collections.Generic.ICollection<Anonymous80> BankAccounts { get; set; } = new System.Collections.ObjectModel.Collection<Anonymous80>();

        [JsonPropertyName("Dimensions")]
        public System.Collections.Generic.ICollection<Dimensions> Dimensions { get; set; } = new System.Collections.ObjectModel.Collection<Dimensions>();
    }
}
