/*
 * Maps a company entity to and from its payee association, which carries only the entity's UID and
 * the payments payee ID. The projection is built as an expression tree, and writing back copies
 * just the payee ID onto the existing company entity.
 */
using System;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    internal class CompanyPayeeAssociationMapping : BaseProjectionMapping<CompanyEntity, CompanyPayeeAssociation>
    {
        public override void FromProjection(CompanyPayeeAssociation projectedEntity, ref CompanyEntity domainEntity)
        {
            domainEntity.SagePaymentsPayeeID = projectedEntity.SagePaymentsPayeeID;
        }

        public override System.Linq.Expressions.Expression<Func<CompanyEntity, CompanyPayeeAssociation>> ToProjection(IState state)
        {
            return (domainEntity) => new CompanyPayeeAssociation(state, domainEntity.UID)
            {
                UID = domainEntity.UID,
                SagePaymentsPayeeID = domainEntity.SagePaymentsPayeeID
            };
        }
    }
}
