/*
 * Maps CostCentreEntity to the CostCentre projection and back. Reading copies UID, Parent, Name
 * and ShortReference, but writing back updates only Name and ShortReference.
 */
namespace ExportDocuments.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class CostCentreMapping : BaseProjectionMapping<CostCentreEntity, CostCentre>
    {
        /// <inheritdoc />
        public override Expression<Func<CostCentreEntity, CostCentre>> ToProjection(IState state)
        {
            return domainEntity => new CostCentre(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                Name = domainEntity.Name,
                ShortReference = domainEntity.ShortReference
            };
        }

        /// <inheritdoc />
        public override void FromProjection(CostCentre projectedEntity, ref CostCentreEntity domainEntity)
        {
            // UID and Parent are left as they are on the entity, so changes made to them on the
            // projection are not saved.
            domainEntity.Name = projectedEntity.Name;
            domainEntity.ShortReference = projectedEntity.ShortReference;
        }
    }
}
