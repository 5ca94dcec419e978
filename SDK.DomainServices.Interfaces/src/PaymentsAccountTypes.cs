using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number by a plain cast; a missing value reads as Paye.
    /// </summary>
    [DefaultValue(Unknown)]
    public enum PaymentsAccountTypes
    {
        [Description("Unknown")]
        Unknown = 0,

        [Description("Vam")]
        Vam = 1,

        [Description("Nominated")]
        Nominated = 2,

        [Description("Billing")]
        Billing = 3,

        [Description("PAYE")]
        Paye = 4,

        [Description("Personal Checking Account")]
        PersonalCheckingAccount = 5
    }
}
