namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for FileDownload appservice
  /// </summary>
  public class FileDownloadDTO : IDTO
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
    /// Gets or sets the drive filename
    /// </summary>
    public string DriveFileName { get; set; }

    /// <summary>
    /// Gets or sets the realfile name
    /// </summary>
    public string RealFilename { get; set; }

    /// <summary>
    /// Gets or sets the TrackingID
    /// </summary>
    public string TrackingId { get; set; }
  }
}
