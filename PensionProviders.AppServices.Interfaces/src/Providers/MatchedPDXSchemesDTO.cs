using System.Collections.Generic;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces.Providers {

  /// <summary>
  /// Carries the employer's reference at both the previous and the new provider, so schemes can be
  /// re-matched when the employer moves between providers.
  /// </summary>
  public class MatchedPDXSchemesDTO : IDTO {
    public IClientIdentifier UID { get; set; }
    public IClientIdentifier Parent { get; set; }
    public ICollection<IPropertyValidator> Validators { get; set; }

    /// <summary>
    /// The reference of the employer within the new provider's payroll;
    /// </summary>
    public string NewProvidersReference { get; set; }

    /// <summary>
    /// The reference of the employer within the previous provider's payroll;
    /// </summary>
    public string PreviousProvidersReference { get; set; }
  }
}
