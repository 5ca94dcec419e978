/*
 * Produces read-only ViewEmployeeBankAccountsProjection objects from
 * ViewEmployeeBankAccountsEntity. ToProjection returns an expression that constructs the
 * projection with the caller's state and assigns thirty-seven members, each from the entity member
 * of the same name. These cover a first and a second account, each with sort code, account
 * details, bank address lines, contact numbers, IBAN and BIC. FromProjection throws, so account
 * changes cannot pass back through this mapping.
 */
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Binds the bank accounts entity and projection types to the generic base mapping; the reverse
    /// mapping is not implemented.
    /// </summary>
    public class ViewEmployeeBankAccountsProjectionMapping : BaseProjectionMapping<ViewEmployeeBankAccountsEntity, ViewEmployeeBankAccountsProjection>
    {
        /// <summary>
        /// Because this is an expression tree, a caller can translate it or compile it, and the
        /// captured state is read wherever the tree is evaluated.
        /// </summary>
        public override Expression<System.Func<ViewEmployeeBankAccountsEntity, ViewEmployeeBankAccountsProjection>> ToProjection(IState state)
        {
            // Each second-account member matches a first-account member name for name with a
            // Second prefix. IBAN and BIC for both accounts come last, after SecondAcctPercFixFlag
            // and SecondAcctPercFix. A new per-account field therefore needs a line in each group,
            // or the second account's value will be left at its constructor default.
            return domainEntity => new ViewEmployeeBankAccountsProjection(state)
            {
				UID = domainEntity.UID,
                SortCode = domainEntity.SortCode,
                BankAcctNumber = domainEntity.BankAcctNumber,
                BankAcctName = domainEntity.BankAcctName,
                BankAcctType = domainEntity.BankAcctType,
                BldSocNumber = domainEntity.BldSocNumber,
                BACSReference = domainEntity.BACSReference,
                BankName = domainEntity.BankName,
                BankAddress1 = domainEntity.BankAddress1,
                BankAddress2 = domainEntity.BankAddress2,
                BankAddress3 = domainEntity.BankAddress3,
                BankAddress4 = domainEntity.BankAddress4,
                BankAddress5 = domainEntity.BankAddress5,
                BankPostcode = domainEntity.BankPostcode,
                BankTelephone = domainEntity.BankTelephone,
                BankFax = domainEntity.BankFax,
                SecondSortCode = domainEntity.SecondSortCode,
                SecondBankAcctNumber = domainEntity.SecondBankAcctNumber,
                SecondBankAcctName = domainEntity.SecondBankAcctName,
                SecondBankAcctType = domainEntity.SecondBankAcctType,
                SecondBldSocNumber = domainEntity.SecondBldSocNumber,
                SecondBACSReference = domainEntity.SecondBACSReference,
                SecondBankName = domainEntity.SecondBankName,
                SecondBankAddress1 = domainEntity.SecondBankAddress1,
                SecondBankAddress2 = domainEntity.SecondBankAddress2,
                SecondBankAddress3 = domainEntity.SecondBankAddress3,
                SecondBankAddress4 = domainEntity.SecondBankAddress4,
                SecondBankAddress5 = domainEntity.SecondBankAddress5,
                SecondBankPostcode = domainEntity.SecondBankPostcode,
                SecondBankTelephone = domainEntity.SecondBankTelephone,
                SecondBankFax = domainEntity.SecondBankFax,
                SecondAcctPercFixFlag = domainEntity.SecondAcctPercFixFlag,
                SecondAcctPercFix = domainEntity.SecondAcctPercFix,
                IBAN = domainEntity.IBAN,
                BIC = domainEntity.BIC,
                SecondAcctIBAN = domainEntity.SecondAcctIBAN,
                SecondAcctBIC = domainEntity.SecondAcctBIC
			};
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeBankAccountsProjection projectedEntity, ref ViewEmployeeBankAccountsEntity domainEntity)
        {
            // Any path that tries to push edited bank details back onto the entity through this
            // mapping ends in a NotSupportedException.
            throw new System.NotSupportedException();
        }
    }
}
