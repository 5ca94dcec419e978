/*
 * Builds a precondition from three rules: ProcessDateDuringStagingDatePRPRule with Employees,
 * StagingDate and ProcessDate, StagingDatePRPOrLaterUpdatedRule with Company and Service, and
 * StagingDateInFutureRule with StagingDate. Rules creates the list on its first read and caches it
 * in the inherited _rules field.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Shares its first two rules with the In _Over6Weeks and _Within6Weeks classes. It ends with
    /// StagingDateInFutureRule.
    /// </summary>
    public class ProcessDateInStagingDatePRPAndUpdated_SystemDateBeforeStagingDate : PreConditionBase
    {
        /// <summary>
        /// Only passes company and service to PreConditionBase.
        /// </summary>
        public ProcessDateInStagingDatePRPAndUpdated_SystemDateBeforeStagingDate(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The list is built only while _rules is null. After that, the stored list is returned.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateDuringStagingDatePRPRule
                                                           {
                                                               // These values are assigned into the rule when the
                                                               // list is first built.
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
