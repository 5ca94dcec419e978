/*
 * Male is 0 and the DefaultValue, so an unset value reads as Male.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(Gender.Male)]
  public enum Gender
  {
    [Description("Male")]
    Male,
    [Description("Female")]
    Female
  }
}
