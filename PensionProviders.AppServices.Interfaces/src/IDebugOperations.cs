using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PensionProviders.AppServices.Interfaces {
  /// <summary>
  /// Debug operations.
  /// </summary>
  [Description("Debug Operations")]
  public interface IDebugOperations {

    /// <summary>
    /// native method to mock PensionSchemeDTO data
    /// </summary>
    IResult<ICollection<Providers.PDXSchemeDTO>> GenerateMockPensionSchemes(ImportDTO dto);

    /// <summary>
    /// native method to mock preview data
    /// </summary>
    IResult<PreviewResultDTO> GeneratePreviewMockData();

    /// <summary>
    /// native method to mock import data
    /// </summary>
    IResult<ICollection<Providers.PDXImportSummaryDTO>> GenerateImportMockData();

    /// <summary>
    /// native method to mock export status data
    /// </summary>
    IResult<ICollection<ExportStatusDTO>> GenerateExportStatusMockData();

    /// <summary>
    /// Cleans up all of the sage-prefixed folders in DRIVE and resets local drive info. Should only be used by the native API when DEBUG mode is active.
    /// </summary>
    IResult<DriveInfoDTO> CLEANUP_FOR_DEBUGGING_ONLY_DO_NOT_USE_IN_PRODUCTION(DriveInfoDTO driveInfo, bool cleanCloudIdOnCleanup, string provider);

    /// <summary>
    /// Temporary method used for debugging only. Feeds mock JSON files into log manager.
    /// </summary>
    IResult AddMockJsonToLogManager(string provider);

    /// <summary>
    ///Deletes all drive folders that still have a request in progress. Used to reset debugging scenarios where an extra in progress request is added. Only to be used by the native API. Never to be used in production.
    /// </summary>
    IResult DeleteInProgressRequests(DriveInfoDTO dto);

    /// <summary>
    /// Gets the mocked pension data set to either REAL or EMPTY. Debugging only. Never to be used in production.
    /// </summary>
    IResult<string> GetDatasetId();

    /// <summary>
    /// Resets the mocked pension data override back to REAL. Debugging only. Never to be used in production.
    /// </summary>
    IResult<String> ResetDatasetId();

    /// <summary>
    /// Sets the mocked pension data override to take a guid. If empty, REAL will be used. Otherwise, EMPTY is used. Debugging only. Never to be used in production.
    /// </summary>
    IResult<String> SetDatasetId(Guid guid);

    /// <summary>
    /// The data-source calls below carry no operation argument, so they run outside the command
    /// pipeline.
    /// </summary>
    IResult DecryptDataSource();

    IResult EncryptDataSource();

    IResult<String> GetDataSourcePath();

  }
}
