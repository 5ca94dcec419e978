/*
 * Carries one pension scheme between a provider and the payroll: the SDK's DTO identity fields,
 * the provider and scheme references, and the contribution and relief settings.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace PensionProviders.AppServices.Interfaces.Providers {

  public class PDXSchemeDTO : IDTO {
    public IClientIdentifier UID { get; set; }
    public IClientIdentifier Parent { get; set; }
    public ICollection<IPropertyValidator> Validators { get; set; }

    /// <summary>
    /// Nullable, so a scheme can have no pension reference set.
    /// </summary>
    public int? PensionReference { get; set; }

    public string PensionUID { get; set; }
    public string ProvidersReference { get; set; }
    public bool Primary { get; set; }
    public string Provider { get; set; }
    public string ProviderFriendlyName { get; set; }

    /// <summary>
    /// Holds extra provider-specific values by key, with values of any type.
    /// </summary>
    public Dictionary<string, object> AdditionalData { get; set; }

    public string PensionDescription { get; set; }
    public string PayrollPensionDescription { get; set; }
    public PensionTypes PensionType { get; set; }
    public double EmployeeContribution { get; set; }
    public double EmployerContribution { get; set; }
    /// <summary>
    /// Its PensionContributionType value tells whether EmployeeContribution is a percentage or an
    /// amount; the employer field below does the same for EmployerContribution.
    /// </summary>
    public PensionContributionType IsEmployeeDeductionPercentageOrAmount { get; set; }
    public PensionContributionType IsEmployerDeductionPercentageOrAmount { get; set; }
    public bool QualifyingScheme { get; set; }
    public bool UseQualifyingEarnings { get; set; }
    public bool SalarySacrifice { get; set; }
    public bool EmployerRelief { get; set; }
    public bool EmployeeRelief { get; set; }
  }
}
