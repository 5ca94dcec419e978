/*
 * Maps the payments settings entity to the Settings projection and back. The projection reads UID,
 * Parent, the two payment flags, DatasetIdentifier, ResyncSuggested and CompanyIdentifier.
 * FromProjection writes all of these back except UID and Parent, and DateLastRefreshed is left to
 * its own mapping.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    public class SettingsMapping : BaseProjectionMapping<PaymentsSettingEntity, Settings>
    {
        public override Expression<Func<PaymentsSettingEntity, Settings>> ToProjection(IState state)
        {
            return domainEntity => new Settings(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                PayHMRCWithPayments = domainEntity.PayHMRCWithPayments,
                PaymentsEnabled = domainEntity.PaymentsEnabled,         
                DatasetIdentifier = domainEntity.DatasetIdentifier,
                ResyncSuggested = domainEntity.ResyncSuggested,
                CompanyIdentifier = domainEntity.CompanyIdentifier
            };
        }

        public override void FromProjection(Settings projectedEntity, ref PaymentsSettingEntity domainEntity)
        {
            domainEntity.PayHMRCWithPayments = projectedEntity.PayHMRCWithPayments;
            domainEntity.PaymentsEnabled = projectedEntity.PaymentsEnabled;           
            // CompanyNavigation parses this string as a 32-digit GUID without hyphens, so a value
            // in any other format reads back there as no dataset.
            domainEntity.DatasetIdentifier = projectedEntity.DatasetIdentifier;
            domainEntity.ResyncSuggested = projectedEntity.ResyncSuggested;
            domainEntity.CompanyIdentifier = projectedEntity.CompanyIdentifier;
        }
    }
}
