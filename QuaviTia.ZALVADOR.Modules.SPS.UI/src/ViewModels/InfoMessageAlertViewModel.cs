/*
 * Shows an administrator's message about a payee or a payment in an alert. Each constructor passes
 * the item's display fields to the base alert, shows a placeholder message, then starts an
 * asynchronous loader that asks the payments application service for the message. The loader's
 * completion callback replaces the placeholder through SetMessage, which stores the text and
 * rebuilds the message item. The view is therefore built once for the placeholder and once more on
 * completion. An error or a failed validation check both show the same retrieval-failed resource
 * text; any other loader state leaves the placeholder in place.
 */
using System;
using Common.UI.Helpers;
using Common.UI.Services;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
    public class InfoMessageAlertViewModel : MessageAlertViewModel
    {
        private string _message;

        /// <summary>
        /// Storing the text alone would not update the view; GenerateMessageItems must run after
        /// every change so MessageItems matches _message.
        /// </summary>
        private void SetMessage(string message)
        {
            _message = message;
            GenerateMessageItems();
        }

        public InfoMessageAlertViewModel(PayeeWrapper pw) 
            : base(ResourceHelper.GetString("MessageFromAdminHeader"), pw.Name, pw.SortCode, pw.AccountNumber, string.Empty, string.Empty, null, pw, VisibleSections.First)
        {
            // The payee path uses a literal placeholder, while the payment path below uses a
            // resource string.
            _message = "Loading...";
            GenerateMessageItems();

            var loader = new DataServiceAsyncProperty<PayeeWrapper, string>(
                payee =>
                {
                    // Runs inside the loader and resolves the service on each call; the validation
                    // and data of the service result are repackaged into a DataServiceResult for
                    // the completion callback.
                    var result = ServiceContainer.Instance.Resolve<Payments.AppServices.Interfaces.IAppServicePayments>().PayeeOperations.GetMessageForPayee(payee.DTO);
                    return new DataServiceResult<string>(result.Validation, result.Data);
                },
                ca =>
                {
                    if (ca.State == AsyncProcessorState.Error)
                    {
                        SetMessage(ResourceHelper.GetString("MessagePopupRetrievingFailed"));
                    }
                    else if (ca.State == AsyncProcessorState.Successful)
                    {
                        // The returned text is shown only if the validation check passes;
                        // otherwise the failed text replaces the placeholder.
                        if (this.CheckDataResult(ca.Result.Validation, string.Empty, true))
                        {
                            SetMessage(ca.Result.Data);
                        }
                        else
                        {
                            SetMessage(ResourceHelper.GetString("MessagePopupRetrievingFailed"));
                        }
                    }
                });

            loader.Start(pw, true);
        }


        public InfoMessageAlertViewModel(PaymentWrapper pw)
            : base(ResourceHelper.GetString("MessageFromAdminHeader"), pw.PayeeName, string.Format(ResourceHelper.GetString("CurrencyFormat"), pw.Amount), string.Empty, string.Empty, string.Empty, null, pw, VisibleSections.First)
        {
            _message = ResourceHelper.GetString("MessagePopupRetrieving");
            GenerateMessageItems();

            var loader = new DataServiceAsyncProperty<PaymentWrapper, string>(
                payment =>
                {
                    var result = ServiceContainer.Instance.Resolve<Payments.AppServices.Interfaces.IAppServicePayments>().PaymentOperations.GetMessageForPayment(payment.DTO);
                    return new DataServiceResult<string>(result.Validation, result.Data);
                },
                ca =>
                {
                    if (ca.State == AsyncProcessorState.Error)
                    {
                        SetMessage(ResourceHelper.GetString("MessagePopupRetrievingFailed"));
                    }
                    else if (ca.State == AsyncProcessorState.Successful)
                    {
                        if (this.CheckDataResult(ca.Result.Validation, string.Empty, true))
                        {
                            SetMessage(ca.Result.Data);
                        }
                        else
                        {
                            SetMessage(ResourceHelper.GetString("MessagePopupRetrievingFailed"));
                        }
                    }
                });

            loader.Start(pw, true);
        }


        protected override void GenerateMessageItems()
        {
            MessageItems.Clear();
            // Clearing first leaves exactly one entry: the admin-message label paired with the
            // current text, placed as the first part of the hyperlink text.
            MessageItems.Add(new Tuple<string, HyperlinkWrapText>(ResourceHelper.GetString("MessageFromAdmin"), new HyperlinkWrapText() { Part1 = _message }));
        }
    }
}
