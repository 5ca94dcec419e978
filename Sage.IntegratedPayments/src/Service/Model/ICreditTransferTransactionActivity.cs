namespace Sage.IntegratedPayments.Service.Model
{
    using System;
    /// <summary>
    /// Transaction activity Interface
    /// </summary>
    public interface ICreditTransferTransactionActivity
    {
        /// <summary>
        /// Previous status's ste transaction
        /// </summary>
        CreditTransferTransactionStatus FromStatus { get; }

        /// <summary>
        /// New status set on transaction
        /// </summary>
        CreditTransferTransactionStatus ToStatus { get; }

        /// <summary>
        /// date of change
        /// </summary>
        DateTime ChangeDate { get; }
    }
}
