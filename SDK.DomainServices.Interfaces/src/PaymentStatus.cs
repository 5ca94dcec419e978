using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as text in the Status column of payment types and payment history (new payment types
    /// default to the text Variable). Text matching no description reads as NotSpecified.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum PaymentStatus
    {
        [Description("")]
        NotSpecified = 0,

        [Description("Variable")]
        Variable = 1,

        [Description("Fixed")]
        Fixed = 2,

        [Description("Global")]
        Global = 3,

        [Description("Included")]
        Included = 4,

        [Description("Unknown")]
        Unknown = 5
    }
}
