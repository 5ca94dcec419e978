namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Properties DTO
  /// </summary>
  public class PropertiesDTO : IDTO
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
    /// Gets or sets the Online
    /// </summary>
    public bool? Online { get; set; }

    /// <summary>
    /// Gets or sets the InEap
    /// </summary>
    public bool? InEap { get; set; }

    /// <summary>
    /// Gets or sets the CsNotification
    /// </summary>
    public CsNotificationDTO CsNotification { get; set; }

    /// <summary>
    /// Gets a value indicating whether the DTO is valid
    /// </summary>
    public bool Valid
    {
      // A warning alone does not make the DTO invalid; only Error status does.
      get { return !this.HasError; }
    }

    /// <summary>
    /// Gets a value indicating whether an error has been recorded against the data contained within this DTO
    /// </summary>
    public bool HasError
    {
      get
      {
        // Needs a notification object and a set Status; a notification whose Status is null is
        // neither an error nor a warning.
        return this.CsNotification != null && this.CsNotification.Status.HasValue &&
               this.CsNotification.Status.Value == CsNotificationStatus.Error;
      }
    }

    /// <summary>
    /// Gets a value indicating whether a warning has been recorded against the data contained within this DTO
    /// </summary>
    public bool HasWarning
    {
      get
      {
        // Error and Warning are exclusive, as both read the single Status value.
        return this.CsNotification != null && this.CsNotification.Status.HasValue &&
               this.CsNotification.Status.Value == CsNotificationStatus.Warning;
      }
    }

    /// <summary>
    /// Gets the error, if any has been recorded
    /// </summary>
    public string Error
    {
      // Message is returned only for Error status; it may still be null if the notification
      // carries no text.
      get { return this.HasError ? this.CsNotification.Message : string.Empty; }
    }

    /// <summary>
    /// Gets the warning, if any has been recorded
    /// </summary>
    public string Warning
    {
      // A Warning message is hidden when the status is Error, and the other way round, since one
      // Message serves both.
      get { return this.HasWarning ? this.CsNotification.Message : string.Empty; }
    }
  }
}
