/*
 * Filters NIBand rows by tax-year end, which is read from the band itself, and by the ValidFrom
 * date on the identifier.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class NationalInsuranceBandSpecification : CompositeSpecification<NIBand>
    {
        public NationalInsuranceBandSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => m.EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }

        public NationalInsuranceBandSpecification WithValidFrom(DateTime validFrom)
        {
            // Matches every band that took effect on or before validFrom, so more than one row can
            // qualify.
            AndExpression(m => ((NIBandIdentifier)m.UID).ValidFrom <= validFrom, nameof(WithValidFrom), validFrom);
            return this;
        }
    }
}
