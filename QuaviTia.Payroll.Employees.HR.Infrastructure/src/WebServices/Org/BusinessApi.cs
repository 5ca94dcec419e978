
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RelationshipsRelationshipType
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
    public enum Type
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

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_All_Customer_Services")]
        SFP_All_Customer_Services = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_Customer_Services")]
        SFP_Customer_Services = 11,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Relationships2RelationshipType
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
    public enum Type2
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

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_All_Customer_Services")]
        SFP_All_Customer_Services = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_Customer_Services")]
        SFP_Customer_Services = 11,

    }

    /// <summary>
    /// Gets or sets the source of the relationship.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Relationships2RelationshipSourceType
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
    public enum Type4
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

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_All_Customer_Services")]
        SFP_All_Customer_Services = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_Customer_Services")]
        SFP_Customer_Services = 11,

    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Type5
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

        [System.Runtime.Serialization.EnumMember(Value = @"Support")]
        Support = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PE_Accountants")]
        PE_Accountants = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"ApiBusinessToBusiness")]
        ApiBusinessToBusiness = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_Clients_CoPilot")]
        CM_Clients_CoPilot = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"CM_All_Clients_CoPilot")]
        CM_All_Clients_CoPilot = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_All_Customer_Services")]
        SFP_All_Customer_Services = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"SFP_Customer_Services")]
        SFP_Customer_Services = 11,

    }

    /// <summary>
    /// The provider type of the user auth (e.g. User, Google, Facebook, Jwt).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum UserAuths2ProviderType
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

    /// <summary>
    /// The provider type of the user auth (e.g. User, Google, Facebook, Jwt).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum UserAuths3ProviderType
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

    /// <summary>
    /// The provider type of the user auth (e.g. User, Google, Facebook, Jwt).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum UserAuths7ProviderType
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
