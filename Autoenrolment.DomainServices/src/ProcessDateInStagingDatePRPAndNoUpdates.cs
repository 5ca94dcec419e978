/*
 * Builds a two-rule precondition: ProcessDateDuringStagingDatePRPRule with Employees, StagingDate
 * and ProcessDate, and NoUpdatesOnOrAfterStagingDatePRPRule with Company and Service. The list is
 * created on the first read of Rules and cached in _rules for later reads.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Uses ProcessDateDuringStagingDatePRPRule as its first rule and has no staging-date age rule.
    /// </summary>
    public class ProcessDateInStagingDatePRPAndNoUpdates : PreConditionBase
    {
        /// <summary>
        /// Only forwards company and service to the base.
        /// </summary>
        public ProcessDateInStagingDatePRPAndNoUpdates(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// Built once while _rules is null.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateDuringStagingDatePRPRule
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
