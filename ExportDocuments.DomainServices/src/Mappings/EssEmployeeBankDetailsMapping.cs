/*
 * Flattens the first account of an employee bank-account record, AccountDetails0, into four
 * strings and writes them back. ToProjection substitutes empty strings when that account is
 * missing. FromProjection creates the account before writing, so its four assignments never
 * dereference null.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EssEmployeeBankDetailsMapping :
        BaseProjectionMapping<EmployeeBankAccountEntity, EssEmployeeBankDetails>
    {
        public override Expression<Func<EmployeeBankAccountEntity, EssEmployeeBankDetails>> ToProjection(
            IState state)
        {
            // Each field repeats the null test because expression trees cannot use ?.. With
            // AccountDetails0 null, all four fields come out as string.Empty.
            return domainEntity => new EssEmployeeBankDetails(state)
            {
                UID = domainEntity.UID,
                BankName          = domainEntity.AccountDetails0 != null
                ? domainEntity.AccountDetails0.BankName 
                : string.Empty,
                BankAccountName   = domainEntity.AccountDetails0 != null
                ? domainEntity.AccountDetails0.AccountName
                : string.Empty,
                BankAccountNumber = domainEntity.AccountDetails0 != null
                ? domainEntity.AccountDetails0.AccountNumber
                : string.Empty,
                BankSortCode      = domainEntity.AccountDetails0 != null
                ? domainEntity.AccountDetails0.SortCode
                : string.Empty
            };
        }

        public override void FromProjection(
            EssEmployeeBankDetails projectedEntity,
            ref EmployeeBankAccountEntity domainEntity)
        {
            // A round trip over an entity without an account therefore creates one: the projection
            // holds four empty strings, and they are written into a new BankAccountEntity.
            if (domainEntity.AccountDetails0 == null)
            {
                domainEntity.AccountDetails0 = new BankAccountEntity();
            }

            domainEntity.AccountDetails0.BankName          = projectedEntity.BankName;
            domainEntity.AccountDetails0.AccountName       = projectedEntity.BankAccountName;
            domainEntity.AccountDetails0.AccountNumber     = projectedEntity.BankAccountNumber;
            domainEntity.AccountDetails0.SortCode          = projectedEntity.BankSortCode;
        }
    }
}
