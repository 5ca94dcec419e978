using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Contains the defintions of Export operations.
  /// </summary>
  [Description("Export Operations")]
  public interface IExportOperations {

    /// <summary>
    /// Exports the given dto DATA to the provider(s) defined in ProviderDTO.
    /// </summary>
    IResult ExportV2(CommandOperation operation, ExportDTO export, ExportStatusDTO changes);

    /// <summary>
    /// Provides a preview of the exports that would be performed on a real export given the inputs of ExportDTO and DataToExport.
    /// The password already exists in configuration from login. Fields of type "text" need to be cleared before the preview call.
    /// </summary>
    /// <param name="operation">The operation being performed.</param>
    /// <param name="preview">The preview input needed to generate the preview.</param>
    IResult<ICollection<ExportStatusDTO>> Preview(CommandOperation operation, PreviewDTO preview);

    /// <summary>
    /// Used by the client apps with load screens. Because this lives in the AppService, it keeps a running count of export status checks,
    /// which can be used for precise time-deltas needed for client animation sync.
    /// It also loads historical exports, which will only happen the first time this function is run.
    /// </summary>
    IResult<ICollection<ExportStatusDTO>> LoadHistoricalData(CommandOperation operation);

    /// <summary>
    /// Checks the status of the service. If there are no running export service loops it will start the service loop - this is useful for polling on app start up.
    /// </summary>
    /// <param name="operation">The operation being performed.</param>
    /// <param name="dto">simple string that describes an export route</param>
    IResult<ICollection<ExportStatusDTO>> CheckServiceStatus(CommandOperation operation, ExportTypeDTO dto);

    /// <summary>
    /// Retreives total historical exports to drive count.
    /// </summary>
    IResult<int> CountHistoricalRecords();

    /// <summary>
    /// Checks if all export requests have completed, and if so sets the drive folder names to comlpete. 
    /// </summary>
    IResult<ICollection<ExportStatusDTO>> DeleteAllFoldersIfAllRequestsComplete(CommandOperation operation, DriveInfoDTO dto);

    /// <summary>
    /// Clears the export history for a particular provider.
    /// </summary>
    IResult ClearExportHistory(ClearExportHistoryDTO dto, IResult result = null);

    /// <summary>
    /// Clears the export histories for a set of providers.
    /// </summary>
    IResult ClearExportHistories(List<ClearExportHistoryDTO> dtos);

    /// <summary>
    /// Sets the submissions states of the supplied export dtos to a different selected state. Currently only allows transitioning a pending submission to a complete submission.
    /// </summary>
    IResult ManuallySetSubmissionStates(CommandOperation operation, List<ExportManualStateDTO> dtos);

    /// <summary>
    /// Sets the submissions states of the supplied export dtos to a different selected state. Currently only allows transitioning a pending submission to a complete submission.
    /// </summary>
    IResult ManuallySetSubmissionState(CommandOperation operation, ExportManualStateDTO dto, IResult result = null);

    /// <summary>
    /// Marks an update as completed, which means that any missing updates will be removed from local storage.
    /// </summary>
    IResult MarkUpdateAsCompleted(CommandOperation operation, String provider, List<Summary> dto, IResult result = null);

    /// <summary>
    /// Gets the additional data for a provider.
    /// </summary>
    IResult<ICollection<KeyValuePair<string, string>>> GetAdditionalDataItems(string provider);

    /// <summary>
    /// Gets the additional data values for a key for a provider.
    /// </summary>
    IResult<ICollection<string>> GetAdditionalDataItems(string provider, string key);

    /// <summary>
    /// Updates the value for the supplied additional data key for a provider.
    /// </summary>
    IResult UpdateAdditionalDataItems(string provider, ICollection<KeyValuePair<string, string>> additionalData);
  }
}
