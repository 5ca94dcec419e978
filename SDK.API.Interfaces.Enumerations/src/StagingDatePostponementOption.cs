/*
 * Says whether a staging date postponement is given as an absolute or a relative value; Absolute,
 * value 0, is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(StagingDatePostponementOption.Absolute)]
    public enum StagingDatePostponementOption
    {
        [Description("Absolute")]
        Absolute,
        [Description("Relative")]
        Relative
    }
}
