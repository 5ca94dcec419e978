/*
 * Marks a scheme as Specified or Calculated; Specified, value 0, is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(SchemeType.Specified)]
    public enum SchemeType
    {
        Specified,
        Calculated
    }
}
