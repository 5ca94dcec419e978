namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// ActiveMembershipAchieved DTO
  /// </summary>
  public class ActiveMembershipAchievedDTO : IDTO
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
    /// Gets or sets the PayrollId
    /// </summary>
    public string PayrollId { get; set; }

    /// <summary>
    /// Gets or sets the ProvidersReference
    /// </summary>
    public string ProvidersReference { get; set; }

    /// <summary>
    /// Gets or sets the ActiveMembershipAchieved
    /// </summary>
    public DateTime ActiveMembershipAchieved { get; set; }
  }
}
