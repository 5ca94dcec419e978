/*
 * Declares lookups of pension tiers by process date, optionally narrowed to a contribution basis,
 * or of all tiers up to a date.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface ISettingsNavigation : INavigation
  {
    ICollection<PensionTier> PensionTiersForProcessDate(DateTime processDate);

    ICollection<PensionTier> PensionTiersForProcessDateWithContributionBasis(DateTime processDate,
      ContributionBasedOn basis);

    ICollection<PensionTier> PensionTiersUpToDate(DateTime date);
  }
}
