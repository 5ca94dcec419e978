namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// ImportHistory DTO
  /// </summary>
  public class ImportHistoryDTO : IDTO
  {
    /// <summary>
    /// Gets or sets the ImportDate
    /// </summary>
    public DateTime ImportDate { get; set; }

    /// <summary>
    /// Gets or sets the Employees
    /// </summary>
    public List<PayrollImportSummaryDTO> Employees { get; set; }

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
