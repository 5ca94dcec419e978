/*
 * Maps national holidays between NationalHolidayEntity and NationalHoliday. The expression from
 * ToProjection copies UID and Description. FromProjection copies Description back onto an existing
 * entity and keeps its UID.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class NationalHolidaysMapping : BaseProjectionMapping<NationalHolidayEntity, NationalHoliday>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<NationalHolidayEntity, NationalHoliday>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The tree is evaluated only when a caller compiles or translates it, and each holiday
            // projection built then shares the state captured here.
            Expression<Func<NationalHolidayEntity, NationalHoliday>> result =
#pragma warning restore
                domainEntity => new NationalHoliday(state)
                {
                    UID = domainEntity.UID,
                    Description = domainEntity.Description
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(NationalHoliday projectedEntity, ref NationalHolidayEntity domainEntity)
        {
            // Empty or null values overwrite the entity's description.
            domainEntity.Description = projectedEntity.Description;
            MappingFromProjection();
        }
    }
}
