// ReSharper disable InconsistentNaming
namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Enum that defines the status of the "Jobs"
  /// </summary>
  public enum Status {
    /// <summary>
    /// The service is in progress
    /// </summary>
    InProgress,

    /// <summary>
    /// The service has completed
    /// </summary>
    Complete,

    /// <summary>
    /// An error has occurred.
    /// </summary>
    Error,

    /// <summary>
    /// A file has been downloaded from the drive.
    /// </summary>
    Downloaded,

    /// <summary>
    /// The service did not finish within the time allowed.
    /// </summary>
    TimeOut,

    /// <summary>
    /// The names the request commands give the states above: a request the service has accepted
    /// is started, new and waiting until it completes or fails.
    /// </summary>
    Started = InProgress,
    New = InProgress,
    Waiting = InProgress,
    Accepted = InProgress,
    Completed = Complete,
    Failed = Error
  };

  /// <summary>
  /// Severity levels for notifications; the two values have no explicit numbers.
  /// </summary>
  public enum CsNotificationStatus {
    Warning,
    Error
  }

  /// <summary>
  /// Codes are numbered from 1001 upward with explicit values, so they stay stable when new entries
  /// are added. Append new codes at the end and never renumber.
  /// </summary>
  public enum ErrorCode {
    /// <summary>
    /// Unknown error code
    /// </summary>
    Unknown = 1001,

    /// <summary>
    /// Your account does not have permission to view this data
    /// </summary>
    Unauthorised = 1002,

    /// <summary>
    /// Internet connection is not available
    /// </summary>
    InternetConnectionUnavailableException = 1003,

    /// <summary>
    /// The data is invalid
    /// </summary>
    InvalidData = 1004,

    /// <summary>
    /// The cloud API has been called too frequently.
    /// </summary>
    TooManyRequests = 1005,

    /// <summary>
    /// An item that was requested was not found.
    /// </summary>
    NotFound = 1006,

    /// <summary>
    /// No providers were found.
    /// </summary>
    NoProvidersFound = 1007,

    /// <summary>
    /// 1008 to 1017 carry no descriptions, but their values are just as fixed as the documented
    /// ones above.
    /// </summary>
    NotSupported = 1008,
    UnableToLaunchUri = 1009,
    CannotRegisterForManagementConsole = 1010,
    CannotLaunchManagementConsole = 1011,
    ExportInProgress = 1012,
    PreviewHasFailed = 1013,
    UserCancelled = 1014,
    CannotLaunchBrowser = 1015,
    DatasetNotFound = 1016,
    NoProviderAccount = 1017,
    ConnectionFailure = 1018,
    FileWriteFailure = 1019,
    DeletionFailed = 1020,
    RegistrationFail = 1021,
    ServiceUnavailable = 1022
  }

  /// <summary>
  /// The HTTP status an export event keeps while the service is still dispatching it (the
  /// Accepted answer to the request or to a status poll).
  /// </summary>
  public static class ProviderProductStatus {
    public const Common.Services.HttpStatus DispatchInProgress = Common.Services.HttpStatus.Accepted;
  }
}
