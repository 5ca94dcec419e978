/*
 * Maps P32 payment records between P32PaymentEntity and P32Payments. The expression copies UID,
 * HMRCAccountsOffice and HMRCAccountName. FromProjection copies the two account fields back and
 * leaves UID unchanged.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class P32PaymentsMapping : BaseProjectionMapping<P32PaymentEntity, P32Payments>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<P32PaymentEntity, P32Payments>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The expression is deferred: no entity is read until a caller evaluates it, and each
            // projection gets the captured state.
            Expression<Func<P32PaymentEntity, P32Payments>> result =
#pragma warning restore
                domainEntity => new P32Payments(state)
                {
                    UID = domainEntity.UID,
                    HMRCAccountsOffice = domainEntity.HMRCAccountsOffice,
                    HMRCAccountName = domainEntity.HMRCAccountName
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(P32Payments projectedEntity, ref P32PaymentEntity domainEntity)
        {
            // In HMRCBankAccount the office name is part of the key, but here HMRCAccountsOffice
            // is a plain field and is written back.
            domainEntity.HMRCAccountsOffice = projectedEntity.HMRCAccountsOffice;
            domainEntity.HMRCAccountName = projectedEntity.HMRCAccountName;
            MappingFromProjection();
        }
    }
}
