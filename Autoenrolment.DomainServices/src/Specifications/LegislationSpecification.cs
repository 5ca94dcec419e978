/*
 * Selects the Legislation rows whose identifier's EndOfTaxYear equals the given date exactly, time
 * of day included, and returns the same instance so calls can chain.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class LegislationSpecification : CompositeSpecification<Legislation>
    {
        public LegislationSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => ((LegislationIdentifier)m.UID).EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }
    }
}
