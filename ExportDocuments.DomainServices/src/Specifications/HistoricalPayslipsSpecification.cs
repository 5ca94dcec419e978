/*
 * Builds a filter over historical online payslip views by employee and process date, with each
 * method adding one condition and returning the same instance so calls chain.
 */
using System;
using System.Linq;
using SDK.DomainServices;

namespace ExportDocuments.DomainServices.Specifications
{
    public class HistoricalPayslipsSpecification
      : CompositeSpecification<ViewOnlinepayslipsHistoricalEntity>
    {
        public HistoricalPayslipsSpecification WithEmployeeReferences(int[] employeeReferences)
        {
            AndExpression(arg => employeeReferences.Contains(((ViewOnlinepayslipsHistoricalIdentifier)arg.UID).Reference), nameof(WithEmployeeReferences), employeeReferences);
            return this;
        }

        /// <summary>
        /// Inclusive, and the time part of date is kept, so passing midnight of a day excludes
        /// records processed later that day.
        /// </summary>
        public HistoricalPayslipsSpecification OnOrBefore(DateTime date)
        {
            AndExpression(arg => (arg.UID as ViewOnlinepayslipsHistoricalIdentifier).ProcessDate <= date, nameof(OnOrBefore), date);
            return this;
        }

        public HistoricalPayslipsSpecification OnOrAfter(DateTime date)
        {
            AndExpression(arg => (arg.UID as ViewOnlinepayslipsHistoricalIdentifier).ProcessDate >= date, nameof(OnOrAfter), date);
            return this;
        }
    }
}
