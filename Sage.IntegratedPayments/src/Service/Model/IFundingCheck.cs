namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// A funding check is a small validation check of a card/account, to ensure it is
    /// likely to be OK to handle a subsequent payment.
    /// </summary>
    public interface IFundingCheck
    {
        /// <summary>
        /// Null when the check is not tied to a debtor.
        /// </summary>
        Guid? DebtorId { get; }
        /// <summary>
        /// This is an int, while statement amounts are decimal, so compare them with care.
        /// </summary>
        int AmountRequested { get; }
        string VAMAccountNumber { get; }

        string NominatedAccountName { get; }
        string NominatedAccountNumber { get; }
        string NominatedSortCode { get; }
    }
}
