#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 649 // Disable "CS0649 Field is never assigned to, and will always have its default value null"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...(but other parameters do)"
#pragma warning disable 1591 // Suppress warnings for undocumented public members to avoid "CS1591 Missing XML comment for publicly visible type or member"

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1GetBusinessRelationshipByIdResponseModelRelationshipType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Accountant")]
        Accountant = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Client")]
        Client = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedTo")]
        ProductConnectedTo = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"ProductConnectedFrom")]
        ProductConnectedFrom = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Partner")]
        Partner = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"PartnerCustomer")]
        PartnerCustomer = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"ParentBusiness")]
        ParentBusiness = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"ChildBusiness")]
        ChildBusiness = 7,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1GetBusinessRelationshipByIdResponseModelRelationshipSourceType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"ClientManagement")]
        ClientManagement = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Invitation")]
        Invitation = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"CMConnection")]
        CMConnection = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"SFPartners")]
        SFPartners = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"ParentBusinesses")]
        ParentBusinesses = 4,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum UserAuths8ProviderType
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum UserAuthsProviderType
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1AcceptUserAccountInvitationRequestModelProviderType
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1ChangeUserEmailRequestModelProviderType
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

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1CreateGroupRequestModelType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Compliance")]
        CM_All_Clients_Compliance = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_Services")]
        CM_All_Clients_Services = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Compliance")]
        CM_Client_Compliance = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services")]
        CM_Client_Services = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_Client_Services_Client_Pays")]
        CM_Client_Services_Client_Pays = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 6,
        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 7,
        [System.Runtime.Serialization.EnumMember(Value = @"SFP_All_Customer_Services")]
        SFP_All_Customer_Services = 8,
        [System.Runtime.Serialization.EnumMember(Value = @"SFP_Customer_Services")]
        SFP_Customer_Services = 9,
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore 1573
#pragma warning restore 1591
