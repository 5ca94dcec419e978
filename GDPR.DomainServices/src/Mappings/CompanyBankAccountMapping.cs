/*
 * Maps company bank account entities to their projection and back, carrying only UID and
 * AccountDetails in each direction.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public class CompanyBankAccountMapping : BaseProjectionMapping<CompanyBankAccountEntity, CompanyBankAccount>
    {
        public override Expression<Func<CompanyBankAccountEntity, CompanyBankAccount>> ToProjection(IState state) => domainEntity => new CompanyBankAccount(state)
        {
            UID = domainEntity.UID,
            AccountDetails = domainEntity.AccountDetails
        };

        /// <summary>
        /// Copies UID and AccountDetails onto the existing entity through the ref parameter, and
        /// the entity is never replaced.
        /// </summary>
        public override void FromProjection(CompanyBankAccount projectedEntity, ref CompanyBankAccountEntity domainEntity)
        {
            domainEntity.UID = projectedEntity.UID;
            domainEntity.AccountDetails = projectedEntity.AccountDetails;
        }
    }
}
