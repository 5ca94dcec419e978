namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Extended creditor information defined for the SData datasource
    /// </summary>
    public interface ICreditor : Sage.IntegratedPayments.Model.ICreditor, IResourceObject
    {
        /// <summary>
        /// Unlike the other members here, the checksum is a method, not a property.
        /// </summary>
        string CRN { get; }
        CreditorStatus Status { get; }
        INote Note { get; }
        string Tags { get; }
        /// <summary>
        /// Compared with ICreditTransferTransaction.CreditorChecksum, which copies this value onto
        /// each transfer.
        /// </summary>
        string CreditorChecksum();

        DateTime? DateOfBirth { get; }

        /// <summary>
        /// Define how the authorisation and payout profiles are set in the processing tier.
        /// </summary>
        CreditorType Type { get; }
    }
}
