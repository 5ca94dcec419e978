using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Interfaces;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Holds local state that has to survive restarts, such as watermarks, paths and per-provider
  /// preferences.
  /// </summary>
  public interface IPersistenceStoreOperations {

    /// <summary>
    /// Gets the high-watermark for when import data was last processed.
    /// </summary>
    IResult<DateTime> GetImportHighWatermark(CommandOperation operation, string provider);

    /// <summary>
    /// Gets the import histories for employees.
    /// </summary>
    IResult<List<ImportHistoryDTO>> GetEmployeeImportHistories(CommandOperation operation);

    /// <summary>
    /// Gets the submissions path.
    /// </summary>
    IResult<string> GetSubmissionsPath();

    /// <summary>
    /// Sets the submissions path.
    /// </summary>
    IResult SetSubmissionsPath(CommandOperation operation, string submissionsPath);

    /// <summary>
    /// Sets the provider submission preference.
    /// </summary>
    IResult SetProviderSubmissionPreference(string provider, ImportExportRequestType requestType);

    /// <summary>
    /// Gets the provider submission preference.
    /// </summary>
    IResult<ImportExportRequestType> GetProviderSubmissionPreference(string provider);
  }
}
