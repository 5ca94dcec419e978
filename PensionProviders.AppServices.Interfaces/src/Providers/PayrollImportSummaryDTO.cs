namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// PayrollImportSummary DTO
  /// </summary>
  public class PayrollImportSummaryDTO : IDTO
  {
    /// <summary>
    /// Gets or sets the DateTimeApplied
    /// </summary>
    public DateTime DateTimeApplied { get; set; }

    /// <summary>
    /// Gets or sets the reference
    /// </summary>
    public int Reference { get; set; }

    /// <summary>
    /// Gets or sets the Fullname
    /// </summary>
    public string Fullname { get; set; }

    /// <summary>
    /// Gets or sets the NINumber
    /// </summary>
    public string NINumber { get; set; }

    /// <summary>
    /// Gets or sets the Provider
    /// </summary>
    public string Provider { get; set; }

    /// <summary>
    /// Gets or sets the ImportAction
    /// </summary>
    public string ImportAction { get; set; }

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
  }
}
