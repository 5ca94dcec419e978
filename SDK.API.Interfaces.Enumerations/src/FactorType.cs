/*
 * How a factor scales the base payment rate; NotSet is 0, the DefaultValue, and has empty display
 * text.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{ 
  [Serializable]
  [DefaultValue(FactorType.NotSet)]
  public enum FactorType
  {
    [Description("")]
    NotSet = 0,

    [Description("times base payment rate")]
    TimesBasePaymentRate = 1,

    [Description("percent of base payment rate")]
    PercentOfBasePaymentRate = 2
  }
}
