using System; // For Flags

// ReSharper disable once CheckNamespace
namespace AE.HillValley.Annotations
{
  /// <summary>
  /// Default combines Access, Assign and InstantiatedWithFixedConstructorSignature, which is 1 | 2
  /// | 4 = 7.
  /// </summary>
  [Flags]
  public enum ImplicitUseKindFlags
  {
    /// <summary>
    /// Only entity marked with attribute considered used
    /// </summary>
    Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
    /// <summary>
    /// Indicates implicit access to a member
    /// </summary>
    Access = 1,
    /// <summary>
    /// Indicates implicit assignment to a member
    /// </summary>
    Assign = 1 << 1,
    /// <summary>
    /// Indicates implicit instantiation of a type with fixed constructor signature (i.e. attribute constructor, viewmodel constructor)
    /// </summary>
    InstantiatedWithFixedConstructorSignature = 1 << 2,
    /// <summary>
    /// Indicates implicit instantiation of a type
    /// </summary>
    InstantiatedNoFixedConstructorSignature = 1 << 3,
  }

  [Flags]
  public enum ImplicitUseTargetFlags
  {
    /// <summary>
    /// Default is the same as Itself (1). WithMembers is 1 | 2 = 3.
    /// </summary>
    Default = Itself,
    Itself = 1,
    /// <summary>
    /// Members of entity marked with attribute are considered used
    /// </summary>
    Members = 1 << 1,
    /// <summary>
    /// Entity marked with attribute and all its members considered used
    /// </summary>
    WithMembers = Itself | Members,
  }
}
