/*
 * Builds a precondition from three rules: ProcessDateDuringStagingDatePRPRule with Employees,
 * StagingDate and ProcessDate, StagingDatePRPOrLaterUpdatedRule with Company and Service, and
 * StagingDateMoreThan6WeeksAgoRule with StagingDate. The list is built lazily on the first read of
 * Rules and held in _rules.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Same rules as ProcessDateAfterStagingDatePRPAndUpdated_Over6Weeks except for its first rule.
    /// </summary>
    public class ProcessDateInStagingDatePRPAndUpdated_Over6Weeks : PreConditionBase
    {
        /// <summary>
        /// Forwards both arguments to the base and builds nothing.
        /// </summary>
        public ProcessDateInStagingDatePRPAndUpdated_Over6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The ?? assignment creates the list once. Later reads return the cached instance.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateDuringStagingDatePRPRule
                                                           {
                                                               // Taken from the base at first access of Rules.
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
