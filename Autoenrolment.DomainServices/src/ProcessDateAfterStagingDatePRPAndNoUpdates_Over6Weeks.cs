/*
 * Builds a precondition from three rule objects. The first gets the base's Employees, StagingDate
 * and ProcessDate, the second the Company and Service, and the third only StagingDate. The list is
 * created on the first read of Rules and stored in the inherited _rules field.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Combines NoUpdatesOnOrAfterStagingDatePRPRule with StagingDateMoreThan6WeeksAgoRule. The
    /// _Within6Weeks sibling swaps only the last rule.
    /// </summary>
    public class ProcessDateAfterStagingDatePRPAndNoUpdates_Over6Weeks : PreConditionBase
    {
        /// <summary>
        /// Only forwards company and service to the base, so no rules are built until Rules is
        /// read.
        /// </summary>
        public ProcessDateAfterStagingDatePRPAndNoUpdates_Over6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The ?? assignment runs the initializer only while _rules is null. Later reads return
        /// that cached list, so edits to the list persist between reads.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateAfterStagingDatePRPRule
                                                              {
                                                                  // Read once, when the list is first built, not at
                                                                  // construction.
                                                                  Employees = Employees,
                                                                  StagingDate = StagingDate,
                                                                  ProcessDate = ProcessDate
                                                              },
                                                              new NoUpdatesOnOrAfterStagingDatePRPRule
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
