using SDK.API.Interfaces;
using System.ComponentModel;

namespace PensionProviders.AppServices.Interfaces {
  /// <summary>
  /// Settings operations.
  /// </summary>
  [Description("Settings Operations")]
  public interface ISettingsOperations {

    /// <summary>
    /// Gets the current settings stored.
    /// </summary>
    IResult<CurrentSettingsDTO> GetCurrentSettings();

    /// <summary>
    /// Determines whether the connection has been configured
    /// </summary>
    IResult<bool> IsDataServicesConfigured();
  }
}
