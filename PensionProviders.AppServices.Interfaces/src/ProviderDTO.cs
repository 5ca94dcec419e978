namespace PensionProviders.AppServices.Interfaces
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Provider DTO
  /// </summary>
  public class ProviderDTO : IDTO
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
    /// Gets or sets the name
    /// </summary>
    public string name { get; set; }

    /// <summary>
    /// Gets or sets the description
    /// </summary>
    public string description { get; set; }

    /// <summary>
    /// Gets or sets the url
    /// </summary>
    public string url { get; set; }

    /// <summary>
    /// Gets or sets the iconUrl
    /// </summary>
    public string iconUrl { get; set; }

    /// <summary>
    /// Gets or sets the friendlyName
    /// </summary>
    public string friendlyName { get; set; }

    /// <summary>
    /// Gets or sets the properties
    /// </summary>
    public PropertiesDTO properties { get; set; }

    /// <summary>
    /// Gets a value indicating whether the DTO is valid
    /// </summary>
    public bool Valid
    {
      // Having no properties counts as valid; only a recorded error notification makes the
      // provider invalid.
      get { return this.properties == null || this.properties.Valid; }
    }

    /// <summary>
    /// Gets the error, if any has been recorded
    /// </summary>
    public string Error
    {
      // Empty string, never null, when properties are absent or no error is recorded, so callers
      // can test with string.IsNullOrEmpty.
      get { return this.properties != null ? this.properties.Error : string.Empty; }
    }
  }
}
