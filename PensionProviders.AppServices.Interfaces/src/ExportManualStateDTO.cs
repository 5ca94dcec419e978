namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Dto for ExportManualState app service.
  /// </summary>
  public class ExportManualStateDTO : IDTO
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
    /// Gets or sets the identifier of export to update.
    /// </summary>
    public int ExportId { get; set; }

    /// <summary>
    /// Gets or sets the provider.
    /// </summary>
    public string Provider { get; set; }

    /// <summary>
    /// Gets or sets the state of the export.
    /// </summary>
    public ImportExportStateType State { get; set; }
  }
}
