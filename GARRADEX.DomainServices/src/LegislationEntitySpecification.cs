/*
 * Builds a query specification for legislation entities; ForTaxYear adds a condition and returns
 * the same instance so calls can be chained.
 */
using SDK.DomainServices;
using System;

namespace GARRADEX.DomainServices
{
  public class LegislationEntitySpecification : CompositeSpecification<LegislationEntity>
  {
    public LegislationEntitySpecification ForTaxYear(DateTime endOfTaxYear)
    {
      // The match uses exact equality, so the passed date must equal the stored end of tax year,
      // including any time part.
      AndExpression(m => ((LegislationIdentifier)m.UID).EndOfTaxYear == endOfTaxYear, "WithEndOfTaxYear", endOfTaxYear);

      return this;
    }
  }
}
