using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;

namespace PensionProviders.AppServices.Interfaces {
  /// <summary>
  /// Every method takes a CommandOperation so that drive work runs inside the caller's operation
  /// context.
  /// </summary>
  [Description("Drive Operations")]
  public interface IDriveOperations {

    /// <summary>
    /// Connects to Google Drive and sets the current drive information.
    /// Options:
    ///   * Authenticate
    ///   * CreateMonitoringFlag - Creates a special marker folder that is used by the manager to identify that this is a manager app.
    /// </summary>
    IResult<DriveInfoDTO> Connect(CommandOperation operation);

    /// <summary>
    /// Will delete all the sage-prefixed folders, recommended only for test scenarios.
    /// </summary>
    IResult<bool> CleanUp(CommandOperation operation);

    /// <summary>
    /// Converts the changes dto into JSON and uploads it to the DRIVE.
    /// </summary>
    IResult<ICollection<DriveStatusDTO>> UploadJson(CommandOperation operation, DriveUploadJsonDTO dto);

    /// <summary>
    /// Gets the current status of the files on the DRIVE.
    /// </summary>
    IResult<DriveStatusDTO> Status(CommandOperation operation, DriveInfoDTO infoDto);

    /// <summary>
    /// Downloads a file from google drive.
    /// </summary>
    IResult<DriveStatusDTO> DownloadFile(CommandOperation operation, DriveDownloadDTO dto);

    /// <summary>
    /// Deletes the folder.
    /// </summary>
    IResult<bool> DeleteFolder(CommandOperation operation, DriveInfoDTO dto);
  }
}
