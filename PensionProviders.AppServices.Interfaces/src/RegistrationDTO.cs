namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for Registration AppService
  /// </summary>
  public class RegistrationDTO : IDTO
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
    /// Gets or sets the SerialNumber
    /// </summary>
    public string SerialNumber { get; set; }

    /// <summary>
    /// Gets or sets the AccountNumber
    /// </summary>
    public string AccountNumber { get; set; }

    /// <summary>
    /// Gets or sets the AccessToken
    /// </summary>
    public string AccessToken { get; set; }

    /// <summary>
    /// Gets or sets the Dataset id
    /// </summary>
    public string DatasetID { get; set; }
  }
}
