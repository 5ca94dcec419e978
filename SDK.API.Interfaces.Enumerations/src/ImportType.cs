/*
 * Gives each import kind an explicit value from 0 to 11, with its label in a Description
 * attribute; None is 0, so it matches both the DefaultValue and an unset field, and the fixed
 * values keep stored numbers stable if members are reordered.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// The import a client company or employee row came from; the same members and values as the
  /// data-provision ImportType.
  /// </summary>
  [Serializable]
  [DefaultValue(ImportType.None)]
  public enum ImportType
  {
    [Description("None")]
    None                        = 0,
    [Description("Member Opt-outs")]
    PensionOptOuts              = 1,
    [Description("Member Opt-ins")]
    PensionOptIns               = 2,
    [Description("Contributions changed")]
    PensionChangedContributions = 3,
    [Description("Contributions stopped")]
    PensionStoppedContributions = 4,
    [Description("Create")]
    Create                      = 5,
    [Description("Induce Change")]
    InduceChange                = 6,
    [Description("Payroll")]
    Payroll                     = 7,
    [Description("Pre-validation")]
    PreValidation               = 8,
    [Description("File")]
    File                        = 9,
    [Description("Refund")]
    Refund                      = 10,
    /// <summary>
    /// Shares the opt-out idea with PensionOptOuts at 1; only the value and the Provider label tell
    /// them apart.
    /// </summary>
    [Description("Provider Opt-outs")]
    ProviderOptOut              = 11
  }
}
