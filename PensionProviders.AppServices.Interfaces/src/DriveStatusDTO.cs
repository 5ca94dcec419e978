namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for Drive Status AppService
  /// </summary>
  public class DriveStatusDTO : IDTO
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
    /// Gets or sets the Provider
    /// </summary>
    public string Provider { get; set; }

    /// <summary>
    /// Gets or sets the Status
    /// </summary>
    public Status Status { get; set; }

    /// <summary>
    /// Gets or sets the StatusDescription
    /// </summary>
    public string StatusDescription { get; set; }

    /// <summary>
    /// Gets or sets the DriveFolder
    /// </summary>
    public string DriveFolder { get; set; }
  }
}
