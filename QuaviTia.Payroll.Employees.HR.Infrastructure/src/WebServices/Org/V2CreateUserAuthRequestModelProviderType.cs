namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V2CreateUserAuthRequestModelProviderType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CloudId")]
        CloudId = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"SolviVan")]
        SolviVan = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Google")]
        Google = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Facebook")]
        Facebook = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Jwt")]
        Jwt = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"User")]
        User = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"Barclays")]
        Barclays = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"EE")]
        EE = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"Baldwins")]
        Baldwins = 9,
        [System.Runtime.Serialization.EnumMember(Value = @"Intacct")]
        Intacct = 10,
    }
}
