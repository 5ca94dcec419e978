using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum GARRADEXEmployerType
    {
        [Description("Not Specified")]
        NotSpecified = 0,

        [Description("Employer")]
        Employer = 1,

        [Description("Medical School")]
        MedicalSchool = 2
    }
}
