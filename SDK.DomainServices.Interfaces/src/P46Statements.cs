using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The starter statement ticked (A, B or C), stored as a number by a plain cast; 0 (a missing value
    /// too) is none ticked.
    /// </summary>
    [DefaultValue(NotSpecified)]
    public enum P46Statements
    {
        [Description("Not Specified")]
        NotSpecified = 0,

        [Description("Not Specified")]
        NotChecked = NotSpecified,

        [Description("Statement A")]
        A = 1,

        [Description("Statement B")]
        B = 2,

        [Description("Statement C")]
        C = 3
    }
}
