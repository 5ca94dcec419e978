/*
 * Internal specification over auto-enrolment entities to be uploaded. Its constructor adds no
 * conditions, so any filtering has to come from methods chained onto it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using SDK.DomainServices;

#endregion

namespace PensionProviders.DomainServices.Specifications
{
    internal class AutoenrolmentsToUpload : SDK.DomainServices.CompositeSpecification<EmployeeAutoEnrolmentEntity>
    {
        public AutoenrolmentsToUpload WithEmployeeIds(List<EmployeeIdentifier> employeeIDs)
        {
            throw new NotImplementedException();
        }

        public AutoenrolmentsToUpload()
            : base()
        {
        }
    }
}
