/*
 * Converts between the stored absence entity and its history projection in both directions.
 * ToProjection builds projections from entities, and FromProjection writes the same three values
 * (UID, AbsenceType, Narrative) back onto an entity.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public class AbsenceHistoryMapping : BaseProjectionMapping<AbsenceEntity, AbsenceHistory>
    {
        /// <summary>
        /// Returned as an expression tree, not a compiled delegate, so a LINQ provider can
        /// translate it. The state argument is captured and passed to every projection the
        /// expression creates.
        /// </summary>
        public override Expression<Func<AbsenceEntity, AbsenceHistory>> ToProjection(IState state) => domainEntity => new GDPR.DomainServices.Projections.AbsenceHistory(state)
        {
            UID = domainEntity.UID,
            AbsenceType = domainEntity.AbsenceType,
            Narrative = domainEntity.Narrative,
        };

        public override void FromProjection(AbsenceHistory projectedEntity, ref AbsenceEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.AbsenceType = projectedEntity.AbsenceType;
            domainEntity.Narrative = projectedEntity.Narrative;
        }
    }
}
