namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for DriveDownload AppService
  /// </summary>
  public class DriveDownloadDTO : IDTO
  {
    /// <summary>
    /// Gets or sets the UID
    /// </summary>
    public IClientIdentifier UID { get; set; }

    /// <summary>
    /// Gets or sets the Parent
    /// </summary>
    public IClientIdentifier Parent { get; set; }

    /// <summary>
    /// Gets or sets the Validators
    /// </summary>
    public ICollection<IPropertyValidator> Validators { get; set; }

    /// <summary>
    /// Gets or sets the Access Token
    /// </summary>
    public string AccessToken { get; set; }

    /// <summary>
    /// Gets or sets the Dataset id
    /// </summary>
    public string DataSetId { get; set; }

    /// <summary>
    /// Gets or sets the Drive Folder
    /// </summary>
    public string DriveFolder { get; set; }

    /// <summary>
    /// Gets or sets the Drive File
    /// </summary>
    public string DriveFile { get; set; }

    /// <summary>
    /// Gets or sets the Local Folder
    /// </summary>
    public string LocalFolder { get; set; }
  }
}
