/*
 * Chainable filters over employee pension entities: each method ANDs one condition onto the
 * specification and returns the same instance.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices;

namespace PensionProviders.DomainServices.Specifications
{
    public class EmployeePensionsToUpload : SDK.DomainServices.CompositeSpecification<SDK.DomainServices.EmployeePensionEntity>
    {
        public EmployeePensionsToUpload WithSchemeReferences(List<int> schemeIDs)
        {
            // The lambda holds the list itself, so edits to it before the query runs change the
            // filter.
            AndExpression(arg => schemeIDs.Contains(((EmployeePensionIdentifier)arg.UID).SchemeReference), "WithSchemeReferences", schemeIDs);
            return this;
        }

        public EmployeePensionsToUpload InUseAfterDate(DateTime from)
        {
            // Keeps pensions with no leave date, or DateTime.MinValue treated the same way, or a
            // leave date on or after from. Leaving exactly on from still counts.
            AndExpression(e => (e.LeftScheme == null) || (e.LeftScheme == DateTime.MinValue) || (e.LeftScheme >= from), "InUseAfterDate", from);
            return this;
        }
    }
}
