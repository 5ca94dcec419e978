namespace Autoenrolment.AppServices.Interfaces.DTOs
{
  /// <summary>
  /// Enumeration for the types of path.
  /// </summary>
  public enum PathType
  {
    /// <summary>
    /// A company path.
    /// </summary>
    Company,

    /// <summary>
    /// An employee path.
    /// </summary>
    Employee,
  }
}
