/*
 * Wraps a payee with its creditor status, type, message and alert suppression, and works out
 * whether it may be selected. Status, ControlAllowedSelections and IsAlertSuppressed each call
 * UpdateIsSelectable, which, when selections are controlled, checks the status against the sets in
 * PayeesSummary.StatusFilters.
 */
using System.Linq;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Druid.MVVM.WPF.Helpers;
using SPS.UI.ViewModels;

namespace SPS.UI.Wrappers
{
    public class PayeeWrapper: MatchablePayeeWrapper<PayeeDTO>
    {
        private CreditorStatus _status;
        private bool _controlAllowedSelections;
        private bool _isAlertSuppressed;
        private string _message;
        private CreditorType _creditorType;

        public PayeeWrapper(PayeeDTO dto) : base(dto)
        {
        }
        public CreditorStatus Status
        {
            get { return _status; }
            set
            {
                // Also runs when the default status is assigned even if unchanged, so a new
                // wrapper set to the default still raises its description and computes
                // selectability.
                if (Set(() => Status, ref _status, value) || value == default(CreditorStatus))
                {
                    RaisePropertyChanged(() => StatusDescription);
                    UpdateIsSelectable();
                }
            }
        }

        public bool ControlAllowedSelections
        {
            get { return _controlAllowedSelections; }
            set
            {
                if (Set(() => ControlAllowedSelections, ref _controlAllowedSelections, value))
                {
                    UpdateIsSelectable();
                }
            }
        }

        /// <summary>
        /// Uncontrolled payees are always selectable. Controlled ones are selectable when the
        /// status is in the RequiresSubmission set, or, while alerts are not suppressed, in the
        /// Queried or Rejected set; &amp;&amp; binds tighter than ||, so suppression only affects
        /// the Queried and Rejected test. For example, a Rejected status with alerts suppressed
        /// gives false unless that status is also in RequiresSubmission.
        /// </summary>
        private void UpdateIsSelectable()
        {
            if (ControlAllowedSelections)
            {
                IsSelectionAllowed = PayeesSummary.StatusFilters[PayeeFilterTypes.RequiresSubmission].Contains(_status) ||
                                     !_isAlertSuppressed && (PayeesSummary.StatusFilters[PayeeFilterTypes.Queried].Contains(_status) || PayeesSummary.StatusFilters[PayeeFilterTypes.Rejected].Contains(_status));
            }
            else
            {
                this.IsSelectionAllowed = true;
            }
        }

        public bool IsAlertSuppressed
        {
            get
            {
                return _isAlertSuppressed;
            }
            set
            {
                if (Set(() => IsAlertSuppressed, ref _isAlertSuppressed, value))
                {
                    UpdateIsSelectable();
                }
            }
        }

        public string StatusDescription
        {
            // Reads the enum description of the current status; the Status setter raises this
            // property.
            get { return EnumHelper.GetEnumDescription(Status); }
        }

        public string Message
        { 
            get { return _message; }
            set { Set(() => Message,ref _message, value); }
        }

        public CreditorType CreditorType
        {
            get { return _creditorType; }
            set { Set(() => CreditorType, ref _creditorType, value); }
        }

        public override bool HasChanged => base.HasChanged;
    }
}
