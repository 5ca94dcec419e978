/*
 * Days is the DefaultValue, but default(EntitlementPeriod) is Weeks, value 0; no member has a
 * description.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EntitlementPeriod.Days)]
  public enum EntitlementPeriod
  {
    Weeks,
    Days,
    Hours
  }
}
