/*
 * Turns a company entity into a company payee projection, built as an expression over the given
 * state. The name comes from fixed values on the payee type, while the address, country and one
 * bank account come from the entity's HMRC fields.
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
    public class CompanyPayeeMapping : BaseProjectionMapping<CompanyEntity, CompanyPayee>
    {
        public override void FromProjection(CompanyPayee projectedEntity, ref CompanyEntity domainEntity)
        {
            throw new NotImplementedException();
        }

        public override Expression<Func<CompanyEntity, CompanyPayee>> ToProjection(IState state)
        {
            // Every company payee gets the same first and last name, read from static members of
            // CompanyPayee, and exactly one bank account in its list.
            return domainEntity => new CompanyPayee(state)
            {
                UID = domainEntity.UID,
                FirstName = CompanyPayee.HMRCForename,
                LastName = CompanyPayee.HMRCSurname,
                Address1 = domainEntity.HMRCAddress.Line1,
                Address2 = domainEntity.HMRCAddress.Line2,
                Address3 = domainEntity.HMRCAddress.Line3,
                Address4 = domainEntity.HMRCAddress.Line4,
                City = domainEntity.HMRCAddress.Line5,
                PostalCode = domainEntity.HMRCAddress.Postcode,
                Country = domainEntity.HMRCCountry,
                BankAccounts = new List<IPayeeBankAccount>()
                {
                    new PayeeBankAccount(state,null,null,null)
                    {
                        // The single account is always Primary, not validated, GBP and GB with a personal
                        // checking type, whatever the source account holds. BIC, IBAN and roll
                        // number are not copied.
                        AccountName = domainEntity.HMRCBankAccount.AccountName,
                        AccountNumber = domainEntity.HMRCBankAccount.AccountNumber,
                        AccountPriority =  BankAccountPriority.Primary,
                        SortCode = domainEntity.HMRCBankAccount.SortCode,
                        AccountType = PaymentsAccountTypes.PersonalCheckingAccount,
                        Status = BankAccountStatus.NotValidated,
                        Currency = CurrencyCode.GBP,
                        CountryCode = ISOCountryCodes.GB
                    }
                },
                SagePaymentsPayeeID = domainEntity.SagePaymentsPayeeID

            };
        }
    }
}
