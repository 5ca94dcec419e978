/*
 * Read-only mapping that projects a cost centre entity to just its name; the write-back direction
 * throws NotSupportedException.
 */
using System;
using SDK.DomainServices.Interfaces;
using System.Linq.Expressions;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class CostCentreNameMapping : BaseProjectionMapping<CostCentreEntity, CostCentreName>
    {
        public override Expression<Func<CostCentreEntity, CostCentreName>> ToProjection(IState state)
        {
            // Returned as an expression tree, with state captured and passed into each projected
            // object's constructor.
            return domainEntity => new CostCentreName(state)
            {
                Name = domainEntity.Name
            };
        }

        public override void FromProjection(CostCentreName projectedEntity, ref CostCentreEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
