/*
 * Records which deductions the employer pays: None 0, Tax 1, TaxAndNIC 2; every alias reuses one
 * of those, so Unknown, NoEarnings and None are all 0.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(None)]
    public enum EmployerPays
    {
        [Description("None")]
        None,

        [Description("Tax")]
        Tax,

        [Description("TaxAndNIC")]
        TaxAndNIC,
        [Description("None")]
        NoEarnings = None,
        [Description("Tax")]
        OneHundredPercent = Tax,
        [Description("TaxAndNIC")]
        RoundedUpAmount = TaxAndNIC,
        [Description("None")]
        Unknown = None,
        [Description("TaxAndNIC")]
        TaxNI = TaxAndNIC
    }
}
