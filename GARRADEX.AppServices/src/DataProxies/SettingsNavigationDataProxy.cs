using LinqSpecs;
using GARRADEX.DomainServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data proxy for <see cref="SettingsNavigation"/> class
    /// </summary>
    public class SettingsNavigationDataProxy : BaseDataProxy, ISettingsNavigationDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="SettingsNavigationDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public SettingsNavigationDataProxy(ICommonContext context)
            : base(context)
        {

        }

        /// <summary>
        /// Get pension tiers up to date.
        /// </summary>
        /// <param name="date">date</param>
        /// <returns>List of Pension tiers</returns>
        public ICollection<PensionTier> GetPensionTiersUpToDate(DateTime date)
        {
            // All tiers effective on or before the date come back, across every contribution basis
            // and including superseded ones.
            return this.Context.GARRADEXPensionTiers.Find<PensionTier>(new PensionTierEntitySpecification().EffectiveOnOrBefore(date));
        }

        /// <summary>
        /// Gets the pension tiers up to date with contribution basis.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="basis">The contribution basis.</param>
        /// <returns></returns>
        public ICollection<PensionTier> GetPensionTiersUpToDateWithContributionBasis(DateTime date, ContributionBasedOn basis)
        {
            PensionTierEntitySpecification specification = new PensionTierEntitySpecification();

            return this.Context.GARRADEXPensionTiers.Find<PensionTier>(specification
                .EffectiveOnOrBefore(date)
                .WithContributionBasis(basis));
        }
    }
}
