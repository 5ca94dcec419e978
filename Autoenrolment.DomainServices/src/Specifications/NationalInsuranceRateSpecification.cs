/*
 * Filters NatInsRate rows by tax-year end, which is read from the rate itself, and by the
 * ValidFrom date on the identifier.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class NationalInsuranceRateSpecification : CompositeSpecification<NatInsRate>
    {
        public NationalInsuranceRateSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => m.EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }

        public NationalInsuranceRateSpecification WithValidFrom(DateTime validFrom)
        {
            // Matches every rate that took effect on or before validFrom, so more than one row can
            // qualify.
            AndExpression(m => ((NatInsRateIdentifier)m.UID).ValidFrom <= validFrom, nameof(WithValidFrom), validFrom);
            return this;
        }
    }
}
