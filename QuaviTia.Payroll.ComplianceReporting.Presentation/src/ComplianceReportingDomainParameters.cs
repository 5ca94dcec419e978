/*
 * An empty IDomainParameters implementation for this module that holds no state and sets no
 * values.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public class ComplianceReportingDomainParameters : IDomainParameters
    {
        public ComplianceReportingDomainParameters()
        {
        }
    }
}
