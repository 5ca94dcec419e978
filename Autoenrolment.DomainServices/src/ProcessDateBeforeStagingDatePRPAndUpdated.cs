/*
 * Builds a two-rule precondition: ProcessDateBeforeStagingDatePRPRule with Employees, StagingDate
 * and ProcessDate, and StagingDatePRPOrLaterUpdatedRule with Company and Service. The list is
 * created lazily on the first read of Rules and cached in the inherited _rules field.
 */
using System.Collections.Generic;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Differs from ProcessDateBeforeStagingDatePRPAndNoUpdates only in its second rule.
    /// </summary>
    public class ProcessDateBeforeStagingDatePRPAndUpdated : PreConditionBase
    {
        /// <summary>
        /// Passes both arguments to PreConditionBase.
        /// </summary>
        public ProcessDateBeforeStagingDatePRPAndUpdated(Company company, IEmployeeService service) : base(company, service)
        {
        }

        /// <summary>
        /// The initializer runs only while _rules is null.
        /// </summary>
        public override ICollection<IRule> Rules => _rules ?? (_rules = new List<IRule>
                                                       {
                                                           new ProcessDateBeforeStagingDatePRPRule
                                                           {
                                                               // Read from the base when the list is built.
                                                               Employees = Employees,
                                                               StagingDate = StagingDate,
                                                               ProcessDate = ProcessDate
                                                           },
                                                           new StagingDatePRPOrLaterUpdatedRule
                                                           {
                                                               Company = Company,
                                                               EmployeeService = Service
                                                           }
                                                       });
    }
}
