/*
 * Filters TaxParameter rows by the identifier's EndOfTaxYear, matched exactly, and by the
 * identifier's ValidFrom date.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class TaxParameterSpecification : CompositeSpecification<TaxParameter>
    {
        public TaxParameterSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => ((TaxParameterIdentifier)m.UID).EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }

        public TaxParameterSpecification WithValidFrom(DateTime validFrom)
        {
            // Takes every parameter in effect on or before validFrom, so several rows can match.
            AndExpression(m => ((TaxParameterIdentifier)m.UID).ValidFrom <= validFrom , nameof(WithValidFrom), validFrom);
            return this;
        }
    }
}
