/*
 * Builds a precondition from three rules: a process-date rule given Employees, StagingDate and
 * ProcessDate, a no-updates rule given Company and Service, and StagingDateUpTo6WeeksAgoRule given
 * StagingDate. The list is built lazily on the first read of Rules and cached in the inherited
 * _rules field.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Matches the _Over6Weeks variant except that the last rule is StagingDateUpTo6WeeksAgoRule.
    /// </summary>
    public class ProcessDateAfterStagingDatePRPAndNoUpdates_Within6Weeks : PreConditionBase
    {
        /// <summary>
        /// Forwards both arguments to PreConditionBase and does nothing else.
        /// </summary>
        public ProcessDateAfterStagingDatePRPAndNoUpdates_Within6Weeks(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The list is built only while _rules is null, so the values placed in the rules are those
        /// the base holds at first access.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                              new ProcessDateAfterStagingDatePRPRule
                                                              {
                                                                  // If these base properties change after the first
                                                                  // read, the cached rules are not reassigned.
                                                                  Employees = Employees,
                                                                  StagingDate = StagingDate,
                                                                  ProcessDate = ProcessDate
                                                              },
                                                              new NoUpdatesOnOrAfterStagingDatePRPRule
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
