/*
 * Says how a factor scales the base payment rate, as a multiple or a percentage; Multiplier is an
 * alias of TimesBasePaymentRate, value 1.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(NotSet)]
    public enum FactorType
    {
        [Description("")]
        NotSet,

        [Description("times base payment rate")]
        TimesBasePaymentRate,

        [Description("percent of base payment rate")]
        PercentOfBasePaymentRate,
        [Description("times base payment rate")]
        Multiplier = TimesBasePaymentRate
    }
}
