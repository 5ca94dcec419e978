/*
 * Declares the data-access calls for pension tiers up to a date, optionally filtered by
 * contribution basis; they are keyed by date and not by process date.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Collections.Generic;
using System;

namespace GARRADEX.DomainServices
{
  public interface ISettingsNavigationDataProxy : INavigationDataProxy
  {
    ICollection<PensionTier> GetPensionTiersUpToDate(DateTime date);

    ICollection<PensionTier> GetPensionTiersUpToDateWithContributionBasis(DateTime date,
      ContributionBasedOn basis);
  }
}
