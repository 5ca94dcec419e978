/*
 * Fetches a company's pension tiers through the data proxy and narrows them to the tier set in
 * force on a given process date. Both process-date methods fetch tiers valid up to the date, one
 * also by contribution basis, then apply the same filter; PensionTiersUpToDate returns the proxy
 * result unfiltered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class SettingsNavigation : ISettingsNavigation
    {
        private readonly IDateCalculator _dateCalculator;

        private GARRADEXPensionsCompanySettingIdentifier UID { get; set; }
        private ISettingsNavigationDataProxy DataProxy { get; set; }

        public SettingsNavigation(ISettingsNavigationDataProxy navDataProxy, IDateCalculator dateCalculator)
        {
            DataProxy = navDataProxy;
            _dateCalculator = dateCalculator;
        }

        public ICollection<PensionTier> PensionTiersForProcessDate(DateTime processDate)
        {
            var tiers = DataProxy.GetPensionTiersUpToDate(processDate);
            return FilterTiersForDate(tiers, processDate);
        }

        public ICollection<PensionTier> PensionTiersForProcessDateWithContributionBasis(DateTime processDate, ContributionBasedOn basis)
        {
            var tiers = DataProxy.GetPensionTiersUpToDateWithContributionBasis(processDate, basis);
            return FilterTiersForDate(tiers, processDate);
        }

        public ICollection<PensionTier> PensionTiersUpToDate(DateTime date)
        {
            return DataProxy.GetPensionTiersUpToDate(date);
        }

        /// <summary>
        /// Keeps only tiers whose ValidFrom is the latest date not after the process date, ignoring
        /// unset MinValue dates. Example: tiers valid from April and October with a November
        /// process date keeps only the October tiers; a July date keeps the April ones. Null, empty
        /// or all-future input gives an empty list, never null.
        /// </summary>
        private ICollection<PensionTier> FilterTiersForDate(ICollection<PensionTier> tiers, DateTime processDate)
        {
            if (tiers != null && tiers.Any())
            {
                var filtered = tiers.Where(pt => pt.ValidFrom != DateTime.MinValue && pt.ValidFrom <= processDate);
                if (filtered.Any())
                {
                    var ordered = filtered.OrderByDescending(pt => pt.ValidFrom);
                    DateTime? closestDate = ordered.First().ValidFrom;
                    if (closestDate != null)
                        return ordered.Where(pt => pt.ValidFrom == closestDate).ToList();
                }
                return new List<PensionTier>();
            }
            return new List<PensionTier>();
        }
    }
}
