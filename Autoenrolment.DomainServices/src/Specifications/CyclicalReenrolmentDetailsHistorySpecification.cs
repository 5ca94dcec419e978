/*
 * Filters history entities by whether a given date lies inside their period, adding the condition
 * to the inherited composite specification and returning it for chaining.
 */
using System;
using Autoenrolment.DataProvision;
using SDK.DomainServices;

namespace Autoenrolment.DomainServices.Specifications
{
    public class CyclicalReenrolmentDetailsHistorySpecification : CompositeSpecification< CyclicalReenrolmentDetailsHistoryEntity >
    {
        public CyclicalReenrolmentDetailsHistorySpecification InCyclicalReenrolmentPeriod (DateTime date)
        {
            // Both bounds are inclusive, so a date equal to CRPeriodStart or CRPeriodEnd matches.
            AndExpression( arg => date >= arg.CRPeriodStart && date <= arg.CRPeriodEnd, "InCyclicalReenrolmentPeriod", date );
            return this;
        }
    }
}
