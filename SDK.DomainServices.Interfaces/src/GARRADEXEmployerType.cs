using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Stored as a number by a plain cast; a missing value reads as NotSpecified.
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
