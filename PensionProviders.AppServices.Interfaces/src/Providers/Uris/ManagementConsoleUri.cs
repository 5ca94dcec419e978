using Common.Services.Uris;

namespace PensionProviders.AppServices.Interfaces.Providers.Uris {

  /// <summary>
  /// Provides a standard URI for a provider's management console web site.
  /// </summary>
  public class ManagementConsoleUri : BaseUri {

    /// <summary>
    /// The URL to launch.
    /// </summary>
    public string url { get; set; }

    /// <summary>
    /// The token Id to pass through.
    /// </summary>
    public string tokenId { get; set; }

    /// <summary>
    /// Implements the protected base member to provide the URL.
    /// </summary>
    protected override string GenerateUri() {
      if (!string.IsNullOrEmpty(tokenId)) {
        return $"{url}start/{tokenId}";
      }

      return url;
    }

    /// <summary>
    /// The URI that is generated.
    /// </summary>
    public new string uri => GenerateUri();
  }
}
