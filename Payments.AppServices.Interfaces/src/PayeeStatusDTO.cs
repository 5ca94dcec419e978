#region

using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     History is no longer recorded in the database, but we still need to keep track of the fact that the user has
    ///     dismissed an Error or Success status
    /// </summary>
    public class PayeeStatusDTO : DismissableStatusDTO<CreditorStatus>
    {
        #region Constructors

        /// <summary>
        ///     Default no-args constructor
        /// </summary>
        public PayeeStatusDTO() : this(CreditorStatus.NotSubmittedToSIPS)
        {
        }

        /// <summary>
        ///     Constructor used to preset own impl.
        /// </summary>
        /// <param name="status"></param>
        public PayeeStatusDTO(CreditorStatus status) : base(status)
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
                // Payee statuses that keep an alert open until the user acts or dismisses it;
                // every other status, not submitted included, needs nothing.
                switch (Status)
                {
                    case CreditorStatus.Query:
                    case CreditorStatus.Rejected:
                    case CreditorStatus.InvalidPayeeDetails:
                    case CreditorStatus.UnableToProcess:
                    case CreditorStatus.FailedInternalChecks:
                        return true;
                    default:
                        return false;
                }
            }
        }

        #endregion
    }
}
