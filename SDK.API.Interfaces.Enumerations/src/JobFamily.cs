using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum JobFamily
    {
        [Description("Not Specified")]
        NotSpecified = 0,

        [Description("Not Specified")]
        NotSet = NotSpecified,

        [Description("Not Specified")]
        None = NotSpecified,

        [Description("Not Specified")]
        Null = NotSpecified,

        [Description("Officer")]
        Officer = 1,

        [Description("Practitioner")]
        Practitioner = 2
    }
}
