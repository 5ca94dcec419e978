namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for PDXImport
  /// </summary>
  public class PDXImportDTO : IDTO
  {
    /// <summary>
    /// Gets or sets the Schemes
    /// </summary>
    public ICollection<PDXSchemeDTO> Schemes { get; set; }

    /// <summary>
    /// Gets or sets the Employees
    /// </summary>
    public ICollection<PDXImportSummaryDTO> Employees { get; set; }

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
  }
}
