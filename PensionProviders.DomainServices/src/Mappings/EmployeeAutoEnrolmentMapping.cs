/*
 * Gives a read-only EmployeeAutoEnrolment view of the same entity type that EmployeeAEMapping
 * handles, exposing the identifier's parts as separate values; writing it back throws
 * NotImplementedException.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace PensionProviders.DomainServices.Mappings
{
    public class EmployeeAutoEnrolmentMapping : BaseProjectionMapping<EmployeeAutoEnrolmentEntity, Projections.EmployeeAutoEnrolment>
    {
        public override Expression<Func<EmployeeAutoEnrolmentEntity, Projections.EmployeeAutoEnrolment>> ToProjection(IState state)
        {
            return (domainEntity) => new Projections.EmployeeAutoEnrolment(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                EmployeeReference = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).EmployeeReference, 
                PensionSchemeReference = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).PensionScheme,
                DateLogged = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).DateLogged,
                EnrolmentType = ((EmployeeAutoEnrolmentIdentifier) domainEntity.UID).EnrolmentType,
                DateCompleted = domainEntity.DateCompleted
            };
        }

        public override void FromProjection(Projections.EmployeeAutoEnrolment projectedEntity, ref EmployeeAutoEnrolmentEntity domainEntity)
        {
            throw new System.NotImplementedException("This projection should not be used to write data back to the data store");
        }
    }
}
