namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for Import AppService
  /// </summary>
  public class ImportDTO : IDTO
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
    public string DatasetID { get; set; }

    /// <summary>
    /// Gets or sets the Drive Folder
    /// </summary>
    public string DriveFolder { get; set; }

    /// <summary>
    /// Gets or sets the Provider
    /// </summary>
    public string Provider { get; set; }

    /// <summary>
    /// Gets or sets the CSVFileToUpload
    /// </summary>
    public List<string> CSVFileToUpload { get; set; }

    /// <summary>
    /// Gets or sets the RequestType
    /// </summary>
    public ImportExportRequestType RequestType { get; set; }
  }
}
