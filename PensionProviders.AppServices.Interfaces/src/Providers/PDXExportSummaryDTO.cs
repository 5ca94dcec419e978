namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;

  /// <summary>
  /// Payroll export summary.
  /// </summary>
  public class PDXExportSummaryDTO : IDTO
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
    /// Gets or sets the FileName
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Gets or sets the DateOfBirth
    /// </summary>
    public DateTime DateOfBirth { get; set; }

    /// <summary>
    /// Gets or sets the PaymentPeriod
    /// </summary>
    public int PaymentPeriod { get; set; }

    /// <summary>
    /// Gets or sets the PensionableEarnings
    /// </summary>
    public double PensionableEarnings { get; set; }

    /// <summary>
    /// Gets or sets the ProvidersReference
    /// </summary>
    public string ProvidersReference { get; set; }

    /// <summary>
    /// Gets or sets the PayrollId
    /// </summary>
    public string PayrollId { get; set; }

    /// <summary>
    /// Gets or sets the PayPeriodStart
    /// </summary>
    public DateTime PayPeriodStart { get; set; }

    /// <summary>
    /// Gets or sets the ExportType
    /// </summary>
    public string ExportType { get; set; }

    /// <summary>
    /// Gets or sets the EmployerContribution
    /// </summary>
    public double EmployerContribution { get; set; }

    /// <summary>
    /// Gets or sets the EmployeeContribution
    /// </summary>
    public double EmployeeContribution { get; set; }

    /// <summary>
    /// Gets or sets the AdditionalData
    /// </summary>
    public Dictionary<string, object> AdditionalData { get; set; }

    /// <summary>
    /// Gets or sets the export validation errors for payroll employee record
    /// </summary>
    public ICollection<PDXValidationResultDTO> ValidationResults { get; set; }

    /// <summary>
    /// Gets or sets the ActiveMembershipAchieved
    /// </summary>
    public DateTime ActiveMembershipAchieved { get; set; }
  }
}
