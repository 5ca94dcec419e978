using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;

namespace PensionProviders.AppServices.Interfaces {

  /// <summary>
  /// Provider configuration and operations.
  /// </summary>
  [Description("Provider Operations")]
  public interface IProviderOperations {

    /// <summary>
    /// Gets the current providers or gets a list of all providersthat are supported - currently supplied by the
    /// configuration.
    /// </summary>
    IResult<ICollection<ProviderDTO>> GetProviders();

    /// <summary>
    /// Gets the providers that have current schemes.
    /// </summary>
    IResult<ICollection<ProviderDTO>> GetProvidersWithSchemes();

    /// <summary>
    /// Launches a provider registration web site.
    /// </summary>
    IResult LaunchUri(RegistrationDTO dto);
  }
}
