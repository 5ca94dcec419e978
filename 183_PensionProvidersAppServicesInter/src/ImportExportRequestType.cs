namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Defines the type of request submission. The type is 'web' if the submissions are sent through to the configured
  /// Google drive account.
  /// The type is 'csv' if the submission should be written via the local drive provider as a csv file.
  /// The type is 'local' if it should be submitted locally by the standard PDX pipeline.
  /// </summary>
  public enum ImportExportRequestType {
    /// <summary>
    /// The submission is via the web.
    /// </summary>
    Web,

    /// <summary>
    /// The submission is to be written into csv file.
    /// </summary>
    Csv,

    /// <summary>
    /// The submission is local.
    /// </summary>
    Local,
  }

  /// <summary>
  /// The state of an export submission when exported via the standard
  /// PDX pipeline - 'local'.
  /// This is determined by the drive monitor service
  /// </summary>
  public enum ImportExportStateType {

    /// <summary>
    /// Unsent state.
    /// </summary>
    Unsent = 0,

    /// <summary>
    /// Customer has chosen for the submission files to be downloaded locally
    /// </summary>
    FilesCreated = 1,

    /// <summary>
    /// JSON submission has been written but has not yet been read/processed
    /// </summary>
    Pending = 2,

    /// <summary>
    /// Processing has started but there were errors
    /// </summary>
    Rejected = 3,

    /// <summary>
    /// Submission has been successfully processed.
    /// </summary>
    Completed = 4,

    /// <summary>
    /// Awaiting CSV Files
    /// </summary>
    AwaitingFiles = 5,
  }
}
