namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService {
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum NICategory
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"A")]
        A = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"B")]
        B = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"C")]
        C = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"D")]
        D = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"E")]
        E = 4,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"F")]
        F = 5,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"H")]
        H = 6,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"I")]
        I = 7,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"J")]
        J = 8,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"K")]
        K = 9,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"L")]
        L = 10,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"M")]
        M = 11,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"N")]
        N = 12,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"S")]
        S = 13,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"V")]
        V = 14,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"X")]
        X = 15,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Z")]
        Z = 16,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PayFrequency
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Annually")]
        Annually = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Fortnightly")]
        Fortnightly = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"FourWeekly")]
        FourWeekly = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Monthly")]
        Monthly = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Weekly")]
        Weekly = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PaymentMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Bacs")]
        Bacs = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cash")]
        Cash = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cheque")]
        Cheque = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"CreditTransfer")]
        CreditTransfer = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"DirectBacs")]
        DirectBacs = 4,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SagePayments")]
        SagePayments = 5,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SalaryPayments")]
        SalaryPayments = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PaymentMethod2
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Bacs")]
        Bacs = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cash")]
        Cash = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cheque")]
        Cheque = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"CreditTransfer")]
        CreditTransfer = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"DirectBacs")]
        DirectBacs = 4,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SalaryPayments")]
        SalaryPayments = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum PaymentPeriod
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Annually")]
        Annually = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Fortnightly")]
        Fortnightly = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"FourWeekly")]
        FourWeekly = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Monthly")]
        Monthly = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Weekly")]
        Weekly = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RateOfPayRatePeriod
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Week")]
        Week = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Fortnight")]
        Fortnight = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"FourWeeks")]
        FourWeeks = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Month")]
        Month = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Year")]
        Year = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RequestModelPaymentMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Bacs")]
        Bacs = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cash")]
        Cash = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Cheque")]
        Cheque = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"CreditTransfer")]
        CreditTransfer = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"DirectBacs")]
        DirectBacs = 4,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SagePayments")]
        SagePayments = 5,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SalaryPayments")]
        SalaryPayments = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RequestModelPaymentPeriod
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Annually")]
        Annually = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Fortnightly")]
        Fortnightly = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"FourWeekly")]
        FourWeekly = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Monthly")]
        Monthly = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Weekly")]
        Weekly = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RequestModelStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Published")]
        Published = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum StartingDeclaration
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"StatementA")]
        StatementA = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"StatementB")]
        StatementB = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"StatementC")]
        StatementC = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"None")]
        None = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Status
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Published")]
        Published = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Status2
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Published")]
        Published = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Status3
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Pending")]
        Pending = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Published")]
        Published = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Status4
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Submitted")]
        Submitted = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Accepted")]
        Accepted = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Rejected")]
        Rejected = 2,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Status5
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Saved")]
        Saved = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Submitted")]
        Submitted = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Accepted")]
        Accepted = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Rejected")]
        Rejected = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Title
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Mr")]
        Mr = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Mrs")]
        Mrs = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Miss")]
        Miss = 2,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Ms")]
        Ms = 3,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Dr")]
        Dr = 4,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Sir")]
        Sir = 5,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Prof")]
        Prof = 6,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"TheRev")]
        TheRev = 7,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"TheHon")]
        TheHon = 8,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum V1UpdateEmployeeAbsenceRequestModelStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Submitted")]
        Submitted = 0,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Accepted")]
        Accepted = 1,
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Rejected")]
        Rejected = 2,
    }

}

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm {
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum AuthorityDelegated
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"NotAuthorised")]
        NotAuthorised = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"InviteRequested")]
        InviteRequested = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Authorised")]
        Authorised = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"InviteExpired")]
        InviteExpired = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"InviteDeclined")]
        InviteDeclined = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Unknown")]
        Unknown = 5,

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum EmailRecipientStatusesStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"AddressChange")]
        AddressChange = 0,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"AutoResponder")]
        AutoResponder = 1,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"BadEmailAddress")]
        BadEmailAddress = 2,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"ChallengeVerification")]
        ChallengeVerification = 3,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"HardBounce")]
        HardBounce = 4,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"InactiveRecipient")]
        InactiveRecipient = 5,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SoftBounce")]
        SoftBounce = 6,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"TransientBounce")]
        TransientBounce = 7,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Blocked")]
        Blocked = 8,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SpamComplaint")]
        SpamComplaint = 9,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"SpamNotification")]
        SpamNotification = 10,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"VirusNotification")]
        VirusNotification = 11,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Queued")]
        Queued = 12,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Sent")]
        Sent = 13,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Delivered")]
        Delivered = 14,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Read")]
        Read = 15,

        [System.Runtime.Serialization.EnumMemberAttribute(Value = @"Clicked")]
        Clicked = 16,

    }

}
