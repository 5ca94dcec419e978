namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// The provider specific export validation results
  /// </summary>
  public class PDXProviderValidationResultDTO : IDTO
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
    /// Gets or sets the Severity
    /// </summary>
    public string Severity { get; set; }

    /// <summary>
    /// Gets or sets the Message
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// Gets or sets the ApplicationCode
    /// </summary>
    public string ApplicationCode { get; set; }

    /// <summary>
    /// Gets or sets the Location
    /// </summary>
    public string Location { get; set; }

    /// <summary>
    /// Gets or sets the Parameters
    /// </summary>
    public object[] Parameters { get; set; }

    /// <summary>
    /// Gets or sets the Link
    /// </summary>
    public string Link { get; set; }
  }
}
