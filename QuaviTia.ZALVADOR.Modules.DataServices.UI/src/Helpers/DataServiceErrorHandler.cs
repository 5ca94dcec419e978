/*
 * Turns a validation log into at most one error message box. HasErrorsAndReport checks in a fixed
 * order. A null log shows a generic message, and a user-cancelled or unauthorised log shows the
 * login message. A succeeded log shows nothing; any other log shows the caller's text or a default
 * line plus the last entry's description. Each box goes through the injected IDialogService, shown
 * against the constructor's view.
 */
using System.Linq;
using System.Windows;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces;
using UK.Payroll.Common.Theme;

namespace DataServices.UI.Helpers
{
    public class DataServiceErrorHandler
    {
        private readonly IDialogService _dialogService;
        private readonly IView _view;
        private readonly string _context;
        /// <summary>
        /// Shown for both the user-cancelled case and the unauthorised case.
        /// </summary>
        private const string LoginFailureMessage = "To use this feature, you must log in to your Sage account.";

        public DataServiceErrorHandler(string context, IDialogService dialogService, IView view)
        {
            _context = context;
            _dialogService = dialogService;
            _view = view;
        }

        private static string GetString(string id)
        {
            return ResourceHelper.GetString(id);
        }

        private void ShowError(string msg)
        {
            string caption = _context;
            // A null or empty context falls back to the ModuleName resource string as the caption.
            if (string.IsNullOrEmpty(caption)) caption = GetString("ModuleName");

            var messageArgs = new MessageArgs(MessageTypeEnum.Error, caption, msg, MessageBoxButton.OK);
            _dialogService.ShowMessage(_view, messageArgs);
        }

        /// <summary>
        /// Returns the description of the final log entry, or an empty string when the log has no
        /// entries.
        /// </summary>
        private string LastError(IValidationCollection log)
        {
            var last = log.LastOrDefault();
            if (last != null) return last.Description;
            return string.Empty;
        }

        private string FirstError(IValidationCollection log)
        {
            var first = log.FirstOrDefault();
            if (first != null) return first.Description;
            return string.Empty;
        }

        private void ShowGenericError(IValidationCollection log, string genericError)
        {
            string errorMessage = genericError;
            // Example: with genericError empty and a last entry described as "Timeout", the
            // message is the default sentence, a blank line, then "Timeout". A non-empty
            // genericError is used unchanged, and the log is then ignored.
            if (string.IsNullOrEmpty(errorMessage)) errorMessage = $"There was an error sending your data to the service.\n\n{LastError(log)}";
            ShowError(errorMessage);
        }

        private void ShowGenericError(string genericError)
        {
            string errorMessage = genericError;
            if (string.IsNullOrEmpty(errorMessage)) errorMessage = $"There was an error sending your data to the service.";
            ShowError(errorMessage);
        }

        /// <summary>
        /// Determine whether an Error or Dialog is required for the provided validation collection.
        /// Returns true if a Dialog or Error was shown
        /// Returns false if no Dialog or Error was shown
        /// </summary>
        public bool HasErrorsAndReport(IValidationCollection log, string genericError = "")
        {
            if (log == null)
            {
                ShowGenericError(genericError);
                return true;
            }

            // Checked before Succeeded, so a cancelled or unauthorised log shows the login message
            // even if it also reports success.
            if (log.UserCancelled())
            {
                ShowError(LoginFailureMessage);
                return true;
            }

            if (log.Unauthorised())
            {
                ShowError(LoginFailureMessage);
                return true;
            }

            // This is the only path that returns false, meaning no dialog was shown.
            if (log.Succeeded)
            {
                return false;
            }

            ShowGenericError(log, genericError);
            return true;
        }
    }
}
