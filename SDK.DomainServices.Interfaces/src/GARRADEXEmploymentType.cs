using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number by a plain cast; a missing value reads as NotSpecified.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum GARRADEXEmploymentType
    {
        [Description("Not Specified")]
        NotSpecified = 0,

        [Description("Not Specified")]
        NotSet = NotSpecified,

        [Description("Full Time")]
        FullTime = 1,

        [Description("Part Time")]
        PartTime = 2
    }
}
