/*
 * Declares scheme-level setup: creating a tiered scheme, storing and reloading under a data path
 * which company pensions are to be closed, and reporting or bypassing the step that closes them.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface IPensionService : IDomainService
  {
    PensionScheme CreateNewTieredPensionScheme(string name, Settings settings, double employerContributionRate);

    void StoreClosedCompanyPensions(ICollection<PensionScheme> pensionSchemes, string dataPath);
    void LoadIntendedCloseFlags(ICollection<PensionScheme> pensionSchemes, string dataPath);
    IEnumerable<int> GetSchemesToClose(string dataPath);

    SetupStatus GetSetupStatus(string dataPath);
    void BypassPensionCloseStep(bool bypass, string dataPath);
  }
}
