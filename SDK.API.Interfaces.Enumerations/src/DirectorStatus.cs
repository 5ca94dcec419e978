/*
 * Director classification with display text; NonDirector is 0 and also the DefaultValue, so both
 * defaults agree.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(DirectorStatus.NonDirector)]
  public enum DirectorStatus
  {
    [Description("Non-Director")]
    NonDirector,

    [Description("Director")]
    Director,

    [Description("Director (Table Method)")]
    DirectorTableMethod
  }
}
