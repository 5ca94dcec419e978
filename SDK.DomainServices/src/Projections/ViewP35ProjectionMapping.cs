/*
 * Maps each ViewP35Entity row to a ViewP35Projection by way of an expression tree that constructs
 * the projection with the captured IState and copies the listed members by name. The reverse
 * mapping always throws NotSupportedException, so the mapping only ever runs one way.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP35ProjectionMapping : BaseProjectionMapping<ViewP35Entity, ViewP35Projection>
    {
        public override Expression<Func<ViewP35Entity, ViewP35Projection>> ToProjection(IState state)
        {
            // Per-row and cumulative figures are copied side by side: NIC with NICCumulative,
            // IncomeTax with IncomeTaxCumulative, and both rebates with their cumulative forms. No
            // running total is accumulated here, so the cumulative values are only what the entity
            // already holds; Section, SectionEnd and IndexCount pass through likewise.
            return domainEntity => new ViewP35Projection(state)
            {
                UID = domainEntity.UID,
                Section = domainEntity.Section,
                Director = domainEntity.Director,
                NIC = domainEntity.NIC,
                IncomeTax = domainEntity.IncomeTax,
                NICCumulative = domainEntity.NICCumulative,
                IncomeTaxCumulative = domainEntity.IncomeTaxCumulative,
                SectionEnd = domainEntity.SectionEnd,
                IndexCount = domainEntity.IndexCount,
                EmployerRebate = domainEntity.EmployerRebate,
                EmployerRebateCumulative = domainEntity.EmployerRebateCumulative,
                EmployeeRebate = domainEntity.EmployeeRebate,
                EmployeeRebateCumulative = domainEntity.EmployeeRebateCumulative
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP35Projection projectedEntity, ref ViewP35Entity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}

#endregion
