/*
 * Exposes only the last-refreshed date of the payments settings entity as its own projection.
 * ToProjection copies UID and DateLastRefreshed, and FromProjection writes back only
 * DateLastRefreshed, leaving every other setting on the entity as it was.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    class SettingsDateLastRefreshedMapping : BaseProjectionMapping<PaymentsSettingEntity, SettingsDateLastRefreshed>
    {
        public override void FromProjection(SettingsDateLastRefreshed projectedEntity, ref PaymentsSettingEntity domainEntity)
        {
            domainEntity.DateLastRefreshed = projectedEntity.DateLastRefreshed;
        }

        public override Expression<Func<PaymentsSettingEntity, SettingsDateLastRefreshed>> ToProjection(IState state)
        {

            return domainEntity => new SettingsDateLastRefreshed(state)
            {
                UID = domainEntity.UID,
                DateLastRefreshed = domainEntity.DateLastRefreshed
            };
        }
    }
}
