/*
 * Blank, value 0 with an empty description, is both the DefaultValue and
 * default(EmployeeRelationship), so an unset relationship displays as empty text.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// What is the relationship to the employee?
  /// </summary>
  [Serializable]
  [DefaultValue(EmployeeRelationship.Blank)]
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
