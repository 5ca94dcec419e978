/*
 * Payee kinds. Unknown (0) is the default and is also named NotSpecified with the same
 * description, so Description() returns the same text for both names.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(CreditorType.Unknown)]
    public enum CreditorType
    {
        [Description("Unknown")]
        Unknown,
        [Description("Employee")]
        Employee,
        [Description("Collector of taxes")]
        CollectorOfTaxes,
        [Description("Pension provider")]
        PensionProvider,
        [Description("Unknown")]
        NotSpecified = Unknown
    }
}
