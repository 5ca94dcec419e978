namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// CsNotificationDTO DTO
  /// </summary>
  public class CsNotificationDTO : IDTO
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
    /// Gets or sets the Status
    /// </summary>
    public CsNotificationStatus? Status { get; set; }

    /// <summary>
    /// Gets or sets the Message
    /// </summary>
    public string Message { get; set; }
  }
}
