/*
 * Classifies who a creditor is: an employee, a collector of taxes or a pension provider, with
 * Unknown as 0 and the default.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(CreditorType.Unknown)]
    public enum CreditorType
    {
        [Description("Unknown")] Unknown = 0,
        [Description("Employee")] Employee = 1,
        [Description("Collector of taxes")] CollectorOfTaxes = 2,
        [Description("Pension provider")] PensionProvider = 3
    }
}
