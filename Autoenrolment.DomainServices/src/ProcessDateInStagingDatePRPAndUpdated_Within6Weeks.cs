/*
 * Builds a precondition from three rules: ProcessDateDuringStagingDatePRPRule with Employees,
 * StagingDate and ProcessDate, StagingDatePRPOrLaterUpdatedRule with Company and Service, and
 * StagingDateUpTo6WeeksAgoRule with StagingDate. The list is created lazily on the first read of
 * Rules and kept in _rules.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Differs from the In _Over6Weeks class only in ending with StagingDateUpTo6WeeksAgoRule.
    /// </summary>
    public class ProcessDateInStagingDatePRPAndUpdated_Within6Weeks : PreConditionBase
    {
        /// <summary>
        /// Forwards both arguments to the base.
        /// </summary>
        public ProcessDateInStagingDatePRPAndUpdated_Within6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// Filled once by the ?? assignment. Later reads return the cached list while _rules stays
        /// non-null.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateDuringStagingDatePRPRule
                                                           {
                                                               // Read from the base when the list is first built.
                                                               Employees = Employees,
                                                               StagingDate = StagingDate,
                                                               ProcessDate = ProcessDate
                                                           },
                                                           new StagingDatePRPOrLaterUpdatedRule
                                                           {
                                                               Company = Company,
                                                               EmployeeService = Service
                                                           },
                                                           new StagingDateUpTo6WeeksAgoRule
                                                           {
                                                               StagingDate = StagingDate
                                                           }
                                                       });
    }
}
