/*
 * Maps ViewP32From2017Entity to ViewP32From2017Projection through an expression tree that copies
 * only UID. Every other projection member keeps whatever its constructor, given the captured
 * IState, or its type default provides. FromProjection always throws NotSupportedException.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP32From2017ProjectionMapping : BaseProjectionMapping<ViewP32From2017Entity, ViewP32From2017Projection>
    {
        public override Expression<Func<ViewP32From2017Entity, ViewP32From2017Projection>> ToProjection(IState state)
        {
            return domainEntity => new ViewP32From2017Projection(state)
            {
                UID = domainEntity.UID
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP32From2017Projection projectedEntity, ref ViewP32From2017Entity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
