/*
 * Builds a precondition from three rules: ProcessDateAfterStagingDatePRPRule from the base's dates
 * and employees, StagingDatePRPOrLaterUpdatedRule from Company and Service, and
 * StagingDateMoreThan6WeeksAgoRule from StagingDate. The list is created on the first read of
 * Rules and cached in _rules.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Differs from the NoUpdates _Over6Weeks class only in using StagingDatePRPOrLaterUpdatedRule
    /// as its second rule.
    /// </summary>
    public class ProcessDateAfterStagingDatePRPAndUpdated_Over6Weeks : PreConditionBase
    {
        /// <summary>
        /// Passes company and service to the base. Rule creation is deferred to Rules.
        /// </summary>
        public ProcessDateAfterStagingDatePRPAndUpdated_Over6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The null-coalescing assignment fills _rules once, and later reads return the same list
        /// while it stays non-null.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateAfterStagingDatePRPRule
                                                           {
                                                               // Assigned only when the list is first built.
                                                               Employees = Employees,
                                                               StagingDate = StagingDate,
                                                               ProcessDate = ProcessDate
                                                           },
                                                           new StagingDatePRPOrLaterUpdatedRule
                                                           {
                                                               Company = Company,
                                                               EmployeeService = Service
                                                           },
                                                           new StagingDateMoreThan6WeeksAgoRule
                                                           {
                                                               StagingDate = StagingDate
                                                           }
                                                       });
    }
}
