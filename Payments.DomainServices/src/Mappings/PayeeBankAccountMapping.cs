/*
 * Maps payments bank account entities to PayeeBankAccount projections and back. ToProjection
 * returns an expression tree that constructs the account under the entity's parent and copies
 * every banking field. FromProjection copies the same fields onto an existing entity and leaves
 * its UID and parent as they were.
 */
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using System;
using System.Linq.Expressions;

namespace Payments.DomainServices.Mappings
{

    public class PayeeBankAccountMapping : BaseProjectionMapping<PaymentsBankAccountEntity, PayeeBankAccount>
    {

        public override Expression<System.Func<PaymentsBankAccountEntity, PayeeBankAccount>> ToProjection(SDK.DomainServices.Interfaces.IState state)
        {
            // Two fields change names across this mapping: the entity's PaymentsAccountType feeds
            // AccountType, and Country feeds CountryCode. FromProjection reverses both, so a
            // renamed field has to be changed in both methods.
            return (domainEntity) => new PayeeBankAccount(state, domainEntity.Parent, null, null)
            {
                UID = domainEntity.UID,
                AccountName = domainEntity.AccountName,
                AccountNumber = domainEntity.AccountNumber,
                AccountPriority = domainEntity.AccountPriority,
                SortCode = domainEntity.SortCode,
                BIC = domainEntity.BIC,
                IBAN = domainEntity.IBAN,
                AccountType = domainEntity.PaymentsAccountType,
                Status = domainEntity.Status,
                CountryCode=domainEntity.Country,
                Currency= domainEntity.Currency,
                RollNumber =domainEntity.RollNumber,
                BankAccountType = domainEntity.BankAccountType
            };
        }

        /// <summary>
        /// Overwrites the caller's entity field by field. Unlike PayeeService's detail merge, this
        /// copies AccountPriority, Status, AccountType and Currency as well.
        /// </summary>
        public override void FromProjection(PayeeBankAccount projectedEntity, ref PaymentsBankAccountEntity domainEntity)
        {
            domainEntity.AccountName = projectedEntity.AccountName;
            domainEntity.AccountPriority = projectedEntity.AccountPriority;
            domainEntity.AccountNumber = projectedEntity.AccountNumber;
            domainEntity.SortCode = projectedEntity.SortCode;
            domainEntity.BIC = projectedEntity.BIC;
            domainEntity.IBAN = projectedEntity.IBAN;
            domainEntity.PaymentsAccountType = projectedEntity.AccountType;
            domainEntity.Status = projectedEntity.Status;
            domainEntity.Country = projectedEntity.CountryCode;
            domainEntity.Currency = projectedEntity.Currency;
            domainEntity.RollNumber = projectedEntity.RollNumber;
            domainEntity.BankAccountType = projectedEntity.BankAccountType;
        }
    }
}
