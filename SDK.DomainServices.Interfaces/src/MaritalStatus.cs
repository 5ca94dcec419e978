using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as text: the company database holds the code "1" to "5" (single, married, divorced,
    /// widowed, civil partnership); the description of each member is that code. Text matching no
    /// description reads as NotSpecified.
    /// </summary>
    [DefaultValue(Single)]
    public enum MaritalStatus
    {
        [Description("1")]
        Single = 0,

        [Description("2")]
        Married = 1,

        [Description("3")]
        Divorced = 2,

        [Description("4")]
        Widowed = 3,

        [Description("5")]
        CivilPartnership = 4,

        [Description("6")]
        Other = 5,

        [Description("7")]
        Separated = 6,

        [Description("")]
        NotSpecified = 7
    }
}
