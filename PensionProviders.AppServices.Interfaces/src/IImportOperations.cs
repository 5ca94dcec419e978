using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// An interface that describes the functions of the Import service.
  /// </summary>
  [Description("Import Operations")]
  public interface IImportOperations {

    /// <summary>
    /// Retrieves the pension schemes for the unique PDX using the latest available data.
    /// </summary>
    IResult<ICollection<Providers.PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ICollection<ProviderDTO> providerDtos, DriveInfoDTO driveInfo);

    /// <summary>
    /// Retrieves the pension schemes for the unique PDX using the latest available data.
    /// </summary>
    IResult<ICollection<Providers.PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ImportDTO dto);

    /// <summary>
    /// Gets the summaries of imported employee data using the latest available data.
    /// </summary>
    IResult<ICollection<Providers.PDXImportSummaryDTO>> GetPDXEmployeeImportSummaries(CommandOperation operation, ImportDTO dto);

    /// <summary>
    /// Gets the current import data.
    /// </summary>
    IResult<Providers.PDXImportDTO> GetImportData(CommandOperation operation, ImportDTO dto);

    /// <summary>
    /// Deletes all drive folders that still have a request in progress.
    /// </summary>
    IResult DeleteInProgressRequests(DriveInfoDTO dto);

    /// <summary>
    /// Stores the import data in a history store.
    /// </summary>
    IResult StoreImportHistoryData(CommandOperation operation, List<PayrollImportSummaryDTO> summaries);

    /// <summary>
    /// Uploads the csv file provided by the mobile app on mapping client side. Stores the files on the passed path.
    /// </summary>
    IResult UploadCSVFiles(CommandOperation operation, ImportDTO dto);

    /// <summary>
    /// Returns a bool indicating whether import data is available for viewing (defined by either a dataset id being set, or non-empty import data in the cache)
    /// </summary>
    IResult<bool> IsImportDataAvailable();
  }
}
