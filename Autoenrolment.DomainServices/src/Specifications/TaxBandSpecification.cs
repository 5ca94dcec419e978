/*
 * Filters TaxBand rows to those whose own EndOfTaxYear equals the given date exactly, and returns
 * the same instance so calls can chain.
 */
using System;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;


namespace Autoenrolment.DomainServices.Specifications
{
    public class TaxBandSpecification : CompositeSpecification<TaxBand>
    {
        public TaxBandSpecification WithEndOfTaxYear(DateTime endOfTaxYear)
        {
            AndExpression(m => m.EndOfTaxYear == endOfTaxYear, nameof(WithEndOfTaxYear), endOfTaxYear);
            return this;
        }
    }
}
