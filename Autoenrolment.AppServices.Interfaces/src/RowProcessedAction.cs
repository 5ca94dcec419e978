namespace Autoenrolment.AppServices.Interfaces
{
  /// <summary>
  /// Enumeration indicating the type of action that
  /// occured during row process.
  /// </summary>
  public enum RowProcessedAction
  {
    /// <summary>
    /// Unknown action.
    /// </summary>
    Unknown,

    /// <summary>
    /// Row has been read from the file.
    /// </summary>
    RowRead,

    /// <summary>
    /// Row has been validated.
    /// </summary>
    RowValidated,

    /// <summary>
    /// Row has been imported.
    /// </summary>
    RowImported,

    /// <summary>
    /// Row has been exported.
    /// </summary>
    RowExported,
  }
}
