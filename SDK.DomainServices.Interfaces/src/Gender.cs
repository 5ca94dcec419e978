/*
 * Male 0, Female 1, NotSpecified 2 with an empty description; both the attribute and the language
 * default are Male.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Male)]
    public enum Gender
    {
        [Description("Male")]
        Male,

        [Description("Female")]
        Female,
        [Description("")]
        NotSpecified = 2
    }
}
