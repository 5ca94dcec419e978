/*
 * Pension provider choices. None, NotSelected and Unknown all equal -1 and share one description,
 * and there is no DefaultValue, so Default() throws.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    public enum AEProvider
    {
        [Description("Other")]
        Other
        ,[Description("NEST")]
        Nest
        ,[Description("Peoples Pension")]
        Peoples
        ,[Description("None")]
        None = -1,
        [Description("None")]
        NotSelected = None,
        [Description("None")]
        Unknown = None
    }
}
