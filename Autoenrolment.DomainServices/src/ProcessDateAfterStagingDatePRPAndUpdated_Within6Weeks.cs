/*
 * Builds a precondition from three rules: ProcessDateAfterStagingDatePRPRule with Employees,
 * StagingDate and ProcessDate, StagingDatePRPOrLaterUpdatedRule with Company and Service, and
 * StagingDateUpTo6WeeksAgoRule with StagingDate. The list is built lazily on the first read of
 * Rules and stored in _rules.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Same as the Updated _Over6Weeks class except that the last rule is
    /// StagingDateUpTo6WeeksAgoRule.
    /// </summary>
    public class ProcessDateAfterStagingDatePRPAndUpdated_Within6Weeks : PreConditionBase
    {
        /// <summary>
        /// Forwards both arguments to PreConditionBase.
        /// </summary>
        public ProcessDateAfterStagingDatePRPAndUpdated_Within6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The ?? assignment builds the list once. Later reads return the cached list without
        /// rebuilding it.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateAfterStagingDatePRPRule
                                                           {
                                                               // Taken from the base when the list is first built.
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
