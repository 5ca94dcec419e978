namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using System.Linq;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for ExportStatus AppService
  /// </summary>
  public class ExportStatusDTO : IDTO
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
    /// Gets or sets the Preview Data
    /// </summary>
    public PreviewResultDTO[] PreviewDatas { get; set; }

    /// <summary>
    /// Gets or sets the Provider
    /// </summary>
    public ProviderDTO Provider { get; set; }

    /// <summary>
    /// Gets or sets the status of the export
    /// </summary>
    public ImportExportStateType State { get; set; }

    /// <summary>
    /// Gets or sets the RequestType
    /// </summary>
    public ImportExportRequestType RequestType { get; set; }

    /// <summary>
    /// Format readable string for class instance
    /// </summary>
    /// <returns>Formated string for class instance</returns>
    public override string ToString()
    {
      // The text names only the first preview, for example "ProviderA-Export" when several are
      // present; null or empty PreviewDatas shows "Incomplete".
      if (this.PreviewDatas != null && this.PreviewDatas.Any())
      {
        return this.PreviewDatas.First().ToString();
      }
      else
      {
        return "Incomplete";
      }
    }
  }
}
