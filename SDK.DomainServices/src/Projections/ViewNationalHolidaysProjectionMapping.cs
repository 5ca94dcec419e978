/*
 * Maps national holiday rows to read-only projections through a copying expression that carries
 * the caller's IState, and refuses any write-back.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewNationalHolidaysProjectionMapping : BaseProjectionMapping<ViewNationalHolidaysEntity, ViewNationalHolidaysProjection>
    {
        public override Expression<Func<ViewNationalHolidaysEntity, ViewNationalHolidaysProjection>> ToProjection(IState state)
        {
            // England, Wales, Scotland, NorthernIreland and Custom are each copied as stored. The
            // mapping does not filter holidays by region, so a row is projected whichever of these
            // it applies to.
            return domainEntity =>
                new ViewNationalHolidaysProjection(state) {
                    UID = domainEntity.UID,
                    HolidayDate = domainEntity.HolidayDate,
                    Description = domainEntity.Description,
                    England = domainEntity.England,
                    Wales = domainEntity.Wales,
                    Scotland = domainEntity.Scotland,
                    NorthernIreland = domainEntity.NorthernIreland,
                    Custom = domainEntity.Custom,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewNationalHolidaysProjection projectedEntity, ref ViewNationalHolidaysEntity domainEntity)
        {
            // Throws before touching either argument.
            throw new NotSupportedException();
        }
    }
}
