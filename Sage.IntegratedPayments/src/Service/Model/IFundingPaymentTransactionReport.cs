namespace Sage.IntegratedPayments.Service.Model
{
    using System;
    ///<summary>
    /// Returns report for response messages associated with funding credits
    /// Interface
    ///</summary>
    public interface IFundingPaymentTransactionReport
    {
        /// <summary>
        /// Value date
        /// </summary>
        DateTime ValueDate { get; }

        /// <summary>
        /// currency used
        /// </summary>
        string Currency { get; }

        /// <summary>
        /// amount of credit
        /// </summary>
        decimal Amount { get; }

        /// <summary>
        /// funding check debtor bank account id
        /// </summary>
        Guid DebtorBankAccountId { get; }

        /// <summary>
        /// account reference of debtor
        /// </summary>
        string Reference { get; }

        /// <summary>
        /// updated
        /// </summary>
        DateTime Updated { get; }

        /// <summary>
        /// published date
        /// </summary>
        DateTime Published { get; }

        /// <summary>
        /// really original reference
        /// </summary>
        string EndToEndIdentifier { get; }

        /// <summary>
        /// The remmitter name
        /// </summary>
        string FundingParty { get; }

        /// <summary>
        /// account number of debtor
        /// </summary>
        string AccountNumber { get; }

        /// <summary>
        /// sort code
        /// </summary>
        string SortCode { get; }
    }

}
