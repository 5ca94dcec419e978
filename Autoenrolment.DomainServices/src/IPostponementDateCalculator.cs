/*
 * Suggests a postponement date for an eligible jobholder from a company, an assessment row and a
 * tax period calculator, or returns null.
 */
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Projections;
using System;

namespace Autoenrolment.DomainServices
{
    public interface IPostponementDateCalculator
    {
        DateTime? GetEligibleJobholderSuggestedPostponementDate(Company company, IEmployeeAssessment employeeAssessment, IAETaxPeriodCalculator taxPeriod);
    }
}
