/*
 * Maps HMRC bank account records between HMRCBankAccountEntity and HMRCBankAccount. The expression
 * copies UID, Address, AccountName, AccountNumber and Country, and it derives OfficeName from the
 * identifier. FromProjection writes back only the four stored fields.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class HMRCBankAccountMapping : BaseProjectionMapping<HMRCBankAccountEntity, HMRCBankAccount>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<HMRCBankAccountEntity, HMRCBankAccount>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // OfficeName comes from UID cast to HMRCBankAccountIdentifier, so it belongs to the
            // key. The compiled expression throws when it runs if UID is null or of another type.
            Expression<Func<HMRCBankAccountEntity, HMRCBankAccount>> result =
#pragma warning restore
                domainEntity => new HMRCBankAccount(state)
                {
                    UID = domainEntity.UID,
                    Address = domainEntity.Address,
                    AccountName = domainEntity.AccountName,
                    AccountNumber = domainEntity.AccountNumber,
                    Country = domainEntity.Country,
                    OfficeName = ((HMRCBankAccountIdentifier)domainEntity.UID).OfficeName
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(HMRCBankAccount projectedEntity, ref HMRCBankAccountEntity domainEntity)
        {
            // OfficeName has no counterpart here because it is part of UID, which stays unchanged.
            domainEntity.Address = projectedEntity.Address;
            domainEntity.AccountName = projectedEntity.AccountName;
            domainEntity.AccountNumber = projectedEntity.AccountNumber;
            domainEntity.Country = projectedEntity.Country;
            MappingFromProjection();
        }
    }
}
