/*
 * Builds legislation filters: ForTaxYear ANDs an exact match on the identifier's EndOfTaxYear,
 * labelled WithEndOfTaxYear, and returns the same specification for chaining.
 */
using System;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class LegislationEntitySpecification :
        CompositeSpecification<LegislationEntity>
    {
        public LegislationEntitySpecification ForTaxYear(DateTime endOfTaxYear)
        {
            base.AndExpression(m => ((LegislationIdentifier)m.UID).EndOfTaxYear == endOfTaxYear, "WithEndOfTaxYear", endOfTaxYear);
            return this; // to continue chaining up with method calls
        }
    }
}
