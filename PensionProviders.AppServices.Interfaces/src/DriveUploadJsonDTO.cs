namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for DriveUploadJson AppService
  /// </summary>
  public class DriveUploadJsonDTO : IDTO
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
    /// Gets or sets the Drive Folder
    /// </summary>
    public string DriveFolder { get; set; }

    /// <summary>
    /// Gets or sets the JSON data
    /// </summary>
    public string Json { get; set; }

    /// <summary>
    /// Gets or sets the Description
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the Dataset ID
    /// </summary>
    public string DataSetId { get; set; }

    /// <summary>
    /// Gets or sets the FileName
    /// </summary>
    public string FileName { get; set; }
  }
}
