/*
 * Builds the alert for a payee's status. The public constructor maps the payee's status to a
 * filter through PayeesSummary.GetFilterType. The private constructor uses that filter's
 * description as the header, tags the alert as a Payee alert, shows the first two sections and
 * generates the message items.
 */
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Services;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;

namespace SPS.UI.ViewModels
{
    public class PayeeMessageAlertViewModel : MessageAlertViewModel
    {
        private PayeeMessageAlertViewModel(PayeeWrapper pw, PayeeFilterTypes filter)
            : base(Common.UI.Helpers.EnumDescriptionHelper.GetDescription(typeof(PayeeFilterTypes), filter), pw.Name, pw.SortCode, pw.AccountNumber, "Payee", filter.ToString(), pw.Status, pw, VisibleSections.First | VisibleSections.Second)
        {
            GenerateMessageItems();
        }

        public PayeeMessageAlertViewModel(PayeeWrapper pw)
            : this(pw, PayeesSummary.GetFilterType(pw.Status))
        {
        }
    }
}
