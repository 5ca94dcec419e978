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

    /// <summary>
    /// No type chosen yet.
    /// </summary>
    None,

    /// <summary>
    /// The full submission as the provider's file, the preference a provider starts with.
    /// </summary>
    IEXML_FULL,

    /// <summary>
    /// Sent by the service to the provider: the web submission.
    /// </summary>
    Upload = Web,

    /// <summary>
    /// Files the payroll downloads: the csv submission.
    /// </summary>
    Download = Csv,

    /// <summary>
    /// Payroll data going to a provider.
    /// </summary>
    Export,

    /// <summary>
    /// Provider data coming into the payroll.
    /// </summary>
    Import,

    /// <summary>
    /// The provider's employee listing with pay data, the import that moves the watermark.
    /// </summary>
    GetEmployeeListingAndPayData,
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

    /// <summary>
    /// The service could not process the submission.
    /// </summary>
    FAILED = 6,

    /// <summary>
    /// The submission failed the provider's validation.
    /// </summary>
    VALIDATION_FAILED = 7,

    /// <summary>
    /// The names the service and the submission history give the states above.
    /// </summary>
    COMPLETED = Completed,
    IN_PROGRESS = Pending,
    Failure = FAILED,
    Processing = AwaitingFiles,
    NotReadyToProcess = Unsent,
    Created = FilesCreated,
    AwaitingConfirmation = Pending,
    Processed = Completed,
    Error = FAILED,
  }
}
