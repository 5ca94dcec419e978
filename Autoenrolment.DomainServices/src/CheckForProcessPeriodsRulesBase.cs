/*
 * Base for rules that judge a company's updates paid without an assessment; each subclass decides
 * from the collection GetUpdateHistories returns.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices.Interfaces;


namespace Autoenrolment.DomainServices
{
    abstract class CheckForProcessPeriodsRulesBase : IRule
    {
        public Company Company { get; set; }
        public IEmployeeService EmployeeService { get; set; }

        public abstract bool SatisfiesRule();

        public ICollection<UpdateHistory> GetUpdateHistories()
        {
            // Returns null rather than an empty collection when either property is unset, so
            // subclasses must treat null as failing.
            if (EmployeeService == null || Company == null)
                return null;

            return EmployeeService.GetAllUpdatesPaidWithoutAssessment(Company);
        }
    }
}
