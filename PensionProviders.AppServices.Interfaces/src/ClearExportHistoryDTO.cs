namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for ClearExportHistory AppService
  /// </summary>
  public class ClearExportHistoryDTO : IDTO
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
    /// Gets or sets the export identifier
    /// </summary>
    public int ExportId { get; set; }
  }
}
