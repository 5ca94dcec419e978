using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// NonDirector is the zero value, so an unset field reads as a non-director.
    /// </summary>
    [DefaultValue(NonDirector)]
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
