using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class PensionTierEntitySpecification : CompositeSpecification<GARRADEXPensionsTierEntity>
    {
        /// <summary>
        /// Is the tier effective at the given date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public PensionTierEntitySpecification EffectiveOnOrBefore(DateTime date)
        {
            AndExpression(m => ((GARRADEXPensionsTierIdentifier)m.UID).ValidFrom <= date, "EffectiveOnOrBefore", date);
            return this;
        }

        /// <summary>
        /// Specify the contribution basis  of the tier
        /// </summary>
        /// <param name="basis"></param>
        /// <returns></returns>
        public PensionTierEntitySpecification WithContributionBasis(ContributionBasedOn basis)
        {
            // The label is "EffectiveOnOrBefore" even though this condition filters on the
            // contribution basis.
            AndExpression(m => ((GARRADEXPensionsTierIdentifier)m.UID).ContributionBasedOn == basis, "EffectiveOnOrBefore", basis);
            return this;
        }
    }

}
