/*
 * Builds the alert for a payment's status. The public constructor maps the payment's status to a
 * filter through PaymentsSummary.GetFilterType. The private constructor uses that filter's
 * description as the header, tags the alert as a Payment alert and shows the formatted amount. No
 * sections argument is passed to the base, so section flags are OR-ed into _sections before the
 * message items are generated.
 */
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Services;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
    public class PaymentMessageAlertViewModel : MessageAlertViewModel
    {
        private PaymentMessageAlertViewModel(PaymentWrapper pw, PaymentFilterTypes filter)
            : base(Common.UI.Helpers.EnumDescriptionHelper.GetDescription(typeof(PaymentFilterTypes), filter), pw.PayeeName, string.Format(ResourceHelper.GetString("CurrencyFormat"), pw.Amount), string.Empty, "Payment", filter.ToString(), pw.Status, pw)
        {
            // Every filter except Authorised and Paid adds the second section. RequiresSubmission
            // also adds the third, so it ends with both Second and Third on top of whatever the
            // base set.
            switch (filter)
            {
                case PaymentFilterTypes.Authorised:
                case PaymentFilterTypes.Paid:
                    break;
                default:
                    _sections |= VisibleSections.Second;
                    break;
            }

            if (filter == PaymentFilterTypes.RequiresSubmission)
            {
                _sections |= VisibleSections.Third;
            }

            GenerateMessageItems();
        }

        public PaymentMessageAlertViewModel(PaymentWrapper pw) 
            : this(pw, PaymentsSummary.GetFilterType(pw.Status))
        {
        }
    }
}
