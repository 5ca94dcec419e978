using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Officer or practitioner, stored as a number by a plain cast; a missing value reads as
    /// NotSpecified.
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
