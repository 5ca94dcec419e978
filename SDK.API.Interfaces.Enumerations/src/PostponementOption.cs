using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The API form of the domain enum of the same name: the same members, values and
    /// descriptions, since the app services map between the two by member name.
    /// </summary>
    [Serializable]
    public enum PostponementOption
    {
        [Description("None")]
        None,
        [Description("Align to next pay reference period")]
        NextPRP,
        [Description("Align to latest pay reference period")]
        LastPRP,
        [Description("None")]
        Indefinite = None,
        [Description("Align to next pay reference period")]
        Date = NextPRP,
        [Description("Align to latest pay reference period")]
        Prescribed = LastPRP,
        [Description("None")]
        Do = None,
        [Description("Align to next pay reference period")]
        EndOfPayReferencePeriod = NextPRP
    }
}
