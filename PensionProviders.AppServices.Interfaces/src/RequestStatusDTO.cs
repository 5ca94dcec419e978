namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for RequestStatus appservice
  /// </summary>
  public class RequestStatusDTO : IDTO
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="RequestStatusDTO"/> class.
    /// </summary>
    public RequestStatusDTO()
    {
      // Created up front so callers can set tracking fields without a null check; Files is not
      // initialised and stays null until assigned.
      this.TrackingContent = new TrackingContentDTO();
    }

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
    /// Gets or sets the access token
    /// </summary>
    public string AccessToken { get; set; }

    /// <summary>
    /// Gets or sets the status
    /// </summary>
    public Status Status { get; set; }

    /// <summary>
    /// Gets or sets the requestId
    /// </summary>
    public string RequestId { get; set; }

    /// <summary>
    /// Gets or sets the status url
    /// </summary>
    public string StatusUrl { get; set; }

    /// <summary>
    /// Gets or sets the tracking content
    /// </summary>
    public TrackingContentDTO TrackingContent { get; set; }

    /// <summary>
    /// Gets or sets the Files
    /// </summary>
    public ICollection<FileDownloadDTO> Files { get; set; }
  }
}
