namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RelationshipSourceType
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
    public enum RelationshipType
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
    public enum RelationshipType2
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
    public enum RelationshipType3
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
    public enum RelationshipType4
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
    public enum RelationshipType5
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

}
