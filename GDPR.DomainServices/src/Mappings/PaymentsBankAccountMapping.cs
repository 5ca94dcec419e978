/*
 * Maps payments bank accounts to and from their projection. It covers the account name, number,
 * roll number, BIC and IBAN, plus the UID on the way out.
 */
using System;
using System.Linq.Expressions;
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GDPR.DomainServices.Mappings
{
    [SDK.DomainServices.Attributes.LinqRewriteMethodSupport]
    public class PaymentsBankAccountMapping : BaseProjectionMapping<PaymentsBankAccountEntity, Projections.PaymentsBankAccount>
    {
        /// <summary>
        /// The state passed in is captured by the lambda, so every projection built from this
        /// expression receives the same state instance through its constructor.
        /// </summary>
        public override Expression<Func<PaymentsBankAccountEntity, Projections.PaymentsBankAccount>> ToProjection(IState state)
            => domainEntity => new PaymentsBankAccount(state)
            {
                UID = domainEntity.UID,
                AccountName = domainEntity.AccountName,
                AccountNumber = domainEntity.AccountNumber,
                RollNumber = domainEntity.RollNumber,
                BIC = domainEntity.BIC,
                IBAN = domainEntity.IBAN
            };

        /// <summary>
        /// All five account fields are copied back, but UID is not. Its value on the entity is
        /// unaffected even if the projection's UID differs.
        /// </summary>
        public override void FromProjection(Projections.PaymentsBankAccount projectedEntity, ref PaymentsBankAccountEntity domainEntity)
        {
            domainEntity.AccountName = projectedEntity.AccountName;
            domainEntity.AccountNumber = projectedEntity.AccountNumber;
            domainEntity.RollNumber = projectedEntity.RollNumber;
            domainEntity.BIC = projectedEntity.BIC;
            domainEntity.IBAN = projectedEntity.IBAN;
        }
    }
}
