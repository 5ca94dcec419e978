/*
 * Builds a precondition from three rules: ProcessDateAfterStagingDatePRPRule with Employees,
 * StagingDate and ProcessDate, StagingDatePRPOrLaterUpdatedRule with Company and Service, and
 * StagingDateInFutureRule with StagingDate. Rules creates this list on its first read and caches
 * it in the inherited _rules field.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Shares its first two rules with the _Over6Weeks and _Within6Weeks siblings. It ends with
    /// StagingDateInFutureRule instead of a six-week rule.
    /// </summary>
    public class ProcessDateAfterStagingDatePRPAndUpdated_SystemDateBeforeStagingDate : PreConditionBase
    {
        /// <summary>
        /// Only hands company and service to the base.
        /// </summary>
        public ProcessDateAfterStagingDatePRPAndUpdated_SystemDateBeforeStagingDate(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The rule list is built only while _rules is null. After that, the stored instance is
        /// returned.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateAfterStagingDatePRPRule
                                                           {
                                                               // These values are copied into the rule's properties
                                                               // at first access of Rules.
                                                               Employees = Employees,
                                                               StagingDate = StagingDate,
                                                               ProcessDate = ProcessDate
                                                           },
                                                           new StagingDatePRPOrLaterUpdatedRule
                                                           {
                                                               Company = Company,
                                                               EmployeeService = Service
                                                           },
                                                           new StagingDateInFutureRule
                                                           {
                                                               StagingDate = StagingDate
                                                           }
                                                       });
    }
}
