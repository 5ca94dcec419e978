namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// DTO for TrackingContent appservice
  /// </summary>
  public class TrackingContentDTO : IDTO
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
    /// Gets or sets the pollingmilliseconds
    /// </summary>
    public int PollingMillis { get; set; }

    /// <summary>
    /// Gets or sets the phase type
    /// </summary>
    public string Phase { get; set; }

    /// <summary>
    /// Gets or sets the phase details
    /// </summary>
    public string PhaseDetails { get; set; }

    /// <summary>
    /// Gets or sets the progress
    /// </summary>
    public int Progress { get; set; }

    /// <summary>
    /// Gets or sets the elaspedseconds
    /// </summary>
    public int ElapsedSeconds { get; set; }

    /// <summary>
    /// Gets or sets the remainbingseconds
    /// </summary>
    public int RemainingSeconds { get; set; }
  }
}
