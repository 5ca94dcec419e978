/*
 * Filters StatutoryFunding rows by exact equality on the EndOfTaxYear of the UID cast to
 * StatutoryFundingIdentifier, and returns the same instance so calls can chain.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class StatutoryFundingSpecification : CompositeSpecification<StatutoryFunding>
    {
        public StatutoryFundingSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => ((StatutoryFundingIdentifier)m.UID).EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }
    }
}
