using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices.Interfaces.Providers {

  /// <summary>
  /// One employee's import record from a provider, keyed by payroll id and carrying the schemes
  /// they belong to.
  /// </summary>
  public class PDXImportSummaryDTO : IDTO {
    public IClientIdentifier UID { get; set; }
    public IClientIdentifier Parent { get; set; }
    public ICollection<IPropertyValidator> Validators { get; set; }

    public Dictionary<string, object> AdditionalData { get; set; }

    /// <summary>
    /// PayrollId is a string and is matched against the string ids passed to
    /// GetEmployeesInfoForPDXSummaries.
    /// </summary>
    public string PayrollId { get; set; }
    public DateTime DateOfBirth { get; set; }
    public string EmployerReference { get; set; }
    public string Forename { get; set; }
    public string ImportType { get; set; }
    public string NINumber { get; set; }
    public string Surname { get; set; }
    public int EnrolmentType { get; set; }
    /// <summary>
    /// An employee can belong to several schemes, so this holds one entry per scheme.
    /// </summary>
    public string[] PensionSchemes { get; set; }

    public DateTime EffectiveDate { get; set; }
    public string Filename { get; set; }
    public string ProvidersReference { get; set; }

    /// <summary>
    /// What type of request this is - BACS, Web service or local.
    /// </summary>
    public ImportExportRequestType RequestType { get; set; }

    /// <summary>
    /// For compatibility with the manager console - do not remove or modify.
    /// </summary>
    public PDXValidationResultDTO[] ValidationResults { get; set; }

    /// <summary>
    /// A csv validation result for a provider.
    /// </summary>
    public PDXProviderValidationResultDTO[] ProviderValidationResults { get; set; }
  }
}
