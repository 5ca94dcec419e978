/*
 * Converts an employee bank-account entity, which holds two fixed detail slots, into a projection
 * listing one or two bank accounts. The first slot always becomes the primary account. The second
 * is added as secondary only when it has a name and enough routing details. ToProjection wraps the
 * private builder in an expression that captures the state.
 */
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Payments.DomainServices
{
    public class EmployeeBankAccountsMapping : BaseProjectionMapping<EmployeeBankAccountEntity, EmployeeBankAccounts>
    {
        public override void FromProjection(EmployeeBankAccounts projectedEntity, ref EmployeeBankAccountEntity domainEntity)
        {
            throw new NotImplementedException();
        }

        public override Expression<Func<EmployeeBankAccountEntity, EmployeeBankAccounts>> ToProjection(IState state)
        {
            // The lambda only forwards to GetBankAccounts with the captured state, so all the
            // mapping rules live there.
            return domainEntity => GetBankAccounts(domainEntity, state);
        }

        /// <summary>
        /// Slot 0 is copied whatever it holds, even when its fields are empty, so the result never
        /// has fewer than one account. For example, the sort code "12 34 56" strips to six
        /// characters and is kept as given, spaces included. "1 2" strips to two characters and is
        /// replaced.
        /// </summary>
        private EmployeeBankAccounts GetBankAccounts(EmployeeBankAccountEntity domainEntity, IState state)
        {
            //Bank Account 0 
            var BankAccounts = new EmployeeBankAccounts(state)
            {
                UID = domainEntity.UID,
                BankAccounts = new List<EmployeeBankAccount>(){
                    new EmployeeBankAccount()
                    {
                        // A null sort code, or one with two or fewer non-space characters,
                        // becomes 00-00-00.
                        AccountName = domainEntity.AccountDetails0.AccountName,
                        AccountNumber = domainEntity.AccountDetails0.AccountNumber,
                        AccountPriority = BankAccountPriority.Primary,
                        SortCode = domainEntity.AccountDetails0.SortCode?.Replace(" ", "").Length > 2 ? domainEntity.AccountDetails0.SortCode : "00-00-00",
                        AccountType = PaymentsAccountTypes.PersonalCheckingAccount,
                        Status = BankAccountStatus.NotValidated,
                        Currency = CurrencyCode.GBP,
                        CountryCode = ISOCountryCodes.GB,
                        BIC = domainEntity.AccountDetails0.BIC,
                        IBAN = domainEntity.AccountDetails0.IBAN,
                        BankAccountType = domainEntity.AccountDetails0.AccountType,
                        RollNumber = domainEntity.AccountDetails0.RollNumber
                    }
                }
            };

            //Bank Account 1
            if (!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountName))
            {
                // Slot 1 counts as usable with an account number plus either a sort code or a BIC,
                // or with a BIC plus an IBAN; a name alone is not enough. For example, a number
                // and a BIC without a sort code pass, while a sort code and an IBAN on their own
                // do not.
                if ((!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountNumber) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.SortCode))
                    || (!string.IsNullOrEmpty(domainEntity.AccountDetails1.BIC) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.IBAN))
                    || (!string.IsNullOrEmpty(domainEntity.AccountDetails1.AccountNumber) && !string.IsNullOrEmpty(domainEntity.AccountDetails1.BIC))) //Check the passed through account fields are not empty
                {
                    // The second account is marked Secondary and uses the same sort-code fallback
                    // as slot 0; its other fixed values match the primary.
                    BankAccounts.BankAccounts.Add(new EmployeeBankAccount()
                    {
                        AccountName = domainEntity.AccountDetails1.AccountName,
                        AccountNumber = domainEntity.AccountDetails1.AccountNumber,
                        AccountPriority = BankAccountPriority.Secondary,
                        SortCode = domainEntity.AccountDetails1.SortCode?.Replace(" ", "").Length > 2 ? domainEntity.AccountDetails1.SortCode : "00-00-00",
                        AccountType = PaymentsAccountTypes.PersonalCheckingAccount,
                        Status = BankAccountStatus.NotValidated,
                        Currency = CurrencyCode.GBP,
                        CountryCode = ISOCountryCodes.GB,
                        BIC = domainEntity.AccountDetails1.BIC,
                        IBAN = domainEntity.AccountDetails1.IBAN,
                        BankAccountType = domainEntity.AccountDetails1.AccountType,
                        RollNumber = domainEntity.AccountDetails1.RollNumber
                    });
                }
            }

            return BankAccounts;
        }
    }
}
