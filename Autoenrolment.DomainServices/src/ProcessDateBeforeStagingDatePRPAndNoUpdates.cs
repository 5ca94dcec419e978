/*
 * Builds a two-rule precondition: ProcessDateBeforeStagingDatePRPRule with Employees, StagingDate
 * and ProcessDate, and NoUpdatesOnOrAfterStagingDatePRPRule with Company and Service. No
 * staging-date age rule is added. The list is created on the first read of Rules and cached in
 * _rules.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Holds two rules, not the three used by the After and In variants that have six-week or
    /// future checks.
    /// </summary>
    public class ProcessDateBeforeStagingDatePRPAndNoUpdates : PreConditionBase
    {
        /// <summary>
        /// Only forwards company and service to the base.
        /// </summary>
        public ProcessDateBeforeStagingDatePRPAndNoUpdates(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// Filled once while _rules is null.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateBeforeStagingDatePRPRule
                                                           {
                                                               // Assigned at first access of Rules.
                                                               Employees = Employees,
                                                               StagingDate = StagingDate,
                                                               ProcessDate = ProcessDate
                                                           },
                                                           new NoUpdatesOnOrAfterStagingDatePRPRule
                                                           {
                                                               Company = Company,
                                                               EmployeeService = Service
                                                           }
                                                       });
    }
}
