/*
 * Maps an employee entity to and from its payee association projection. Reading copies the UID,
 * the payee ID, NINumber and a reference. Writing back changes only the payee ID, so the other
 * fields cannot be edited through this projection.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    internal class EmployeePayeeAssociationMapping : BaseProjectionMapping<EmployeeEntity, EmployeePayeeAssociation>
    {
        public override void FromProjection(EmployeePayeeAssociation projectedEntity, ref EmployeeEntity domainEntity)
        {
            domainEntity.SagePaymentsPayeeID = projectedEntity.SagePaymentsPayeeID;
        }

        public override Expression<Func<EmployeeEntity, EmployeePayeeAssociation>> ToProjection(IState state)
        {
            // Ref comes from casting the entity's UID to EmployeeIdentifier, so this expression
            // only works for entities whose UID is that type.
            return domainEntity => new EmployeePayeeAssociation(state, domainEntity.UID)
            {
                UID = domainEntity.UID,
                SagePaymentsPayeeID = domainEntity.SagePaymentsPayeeID,
                NINumber = domainEntity.NINumber,
                Ref = ((EmployeeIdentifier)domainEntity.UID).Reference 
            };
        }
    }
}
