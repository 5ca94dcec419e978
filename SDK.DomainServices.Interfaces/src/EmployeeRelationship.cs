/*
 * Gives a relationship to the employee, with Blank (0, empty description) as both the declared and
 * the language default.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(Blank)]
    public enum EmployeeRelationship
    {
        [Description("")]
        Blank,

        [Description("Spouse")]
        Spouse,

        [Description("Parent")]
        Parent,

        [Description("Sibling")]
        Sibling,

        [Description("Child")]
        Child,

        [Description("Friend")]
        Friend
    }
}
