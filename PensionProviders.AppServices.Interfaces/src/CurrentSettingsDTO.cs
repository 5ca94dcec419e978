namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for CurrentSettings AppService
  /// </summary>
  public class CurrentSettingsDTO : IDTO
  {
    /// <summary>
    /// Gets or sets the BaseAddress
    /// </summary>
    public string BaseAddress { get; set; }

    /// <summary>
    /// Gets or sets the BaseManagementConsoleAddress
    /// </summary>
    public string BaseManagementConsoleAddress { get; set; }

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
