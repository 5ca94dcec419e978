#region

using Payments.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     History is no longer recorded in the database, but we still need to keep track of the fact that the user has
    ///     dismissed an Error or Success status
    /// </summary>
    public class PaymentStatusDTO : DismissableStatusDTO<TransactionStatus>
    {
        #region Constructors

        /// <summary>
        ///     Default no-args constructor
        /// </summary>
        public PaymentStatusDTO() : this(TransactionStatus.NotSubmittedToSIPS)
        {
        }

        /// <summary>
        ///     Constructor used to preset own impl.
        /// </summary>
        /// <param name="status"></param>
        public PaymentStatusDTO(TransactionStatus status) : base(status)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     It's important that each override returns an actual mapping.
        /// </summary>
        public override bool RequiresResolution
        {
            get
            {
                // Payment statuses that need the user's attention. A new TransactionStatus value
                // falls to default and never raises an alert unless it is added here.
                switch (Status)
                {
                    case TransactionStatus.Rejected:
                    case TransactionStatus.Query:
                    case TransactionStatus.Returned:
                    case TransactionStatus.FailedTier1:
                    case TransactionStatus.FailedPreProcessing:
                    case TransactionStatus.FailedPostProcessing:
                    case TransactionStatus.FailedTier2:
                        return true;

                    default:
                        return false;
                }
            }
        }

        #endregion
    }
}
