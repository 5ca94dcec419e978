namespace SPS.UI.Helpers
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using Common.UI.Services;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;
    using GalaSoft.MvvmLight.Messaging;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SPS.UI.Messaging;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// How the payments screens deal with the payments service's results: a user no longer
    /// authorised with the service is announced to the screens (AuthorisationMessage, which
    /// closes them); other failures are shown to the user; and the outcome of an action is shown
    /// in a message that the screen may wait for before it closes.
    /// </summary>
    public static class ViewModelExtensions
    {
        private static readonly ConditionalWeakTable<ViewModelBase, object> ShowingMessage = new ConditionalWeakTable<ViewModelBase, object>();

        public static bool CheckDataResult(this ViewModelBase viewModel, IResult result, string message = null, bool showWarnings = false, bool showError = true)
        {
            return viewModel.CheckDataResult(result?.Validation, message, showWarnings, showError);
        }

        /// <summary>
        /// True when the call succeeded. A failure is shown, the given message ahead of the
        /// service's own, unless showError is false; with showWarnings the warnings of a call that
        /// succeeded are shown too.
        /// </summary>
        public static bool CheckDataResult(this ViewModelBase viewModel, IValidationCollection validation, string message = null, bool showWarnings = false, bool showError = true)
        {
            if (validation == null)
            {
                return true;
            }

            if (validation.Any(v => v.Id == (int)ErrorCode.Unauthorised))
            {
                Messenger.Default.Send(new AuthorisationMessage(AuthorisationMessageEnum.UserNotAuthorised));
                return false;
            }

            var succeeded = validation.Succeeded;
            var toShow = validation.Where(v => v.ResultType == ValidationResultType.Error || showWarnings && v.ResultType == ValidationResultType.Warning)
                                   .Select(v => v.Description)
                                   .Where(d => !string.IsNullOrEmpty(d))
                                   .ToList();
            if (showError && (!succeeded || toShow.Count > 0))
            {
                if (!string.IsNullOrEmpty(message))
                {
                    toShow.Insert(0, message);
                }
                Show(viewModel, succeeded ? MessageTypeEnum.Warning : MessageTypeEnum.Error, string.Join(Environment.NewLine, toShow));
            }

            return succeeded;
        }

        /// <summary>Tells the user an action succeeded.</summary>
        public static void ShowSuccessMessage(this ViewModelBase viewModel, string message)
        {
            Show(viewModel, MessageTypeEnum.Information, message);
        }

        /// <summary>Whether a message shown for the view model is still open.</summary>
        public static bool IsShowingMessage(this ViewModelBase viewModel)
        {
            return ShowingMessage.TryGetValue(viewModel, out _);
        }

        /// <summary>
        /// Shows the text in an OK message titled with the module's name, through the module's
        /// dialog service.
        /// </summary>
        private static void Show(ViewModelBase viewModel, MessageTypeEnum messageType, string text)
        {
            var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
            if (dialogService == null)
            {
                return;
            }

            var args = new MessageArgs(messageType, ResourceHelper.GetString("ModuleName"), text, MessageBoxButton.OK);

            ShowingMessage.Remove(viewModel);
            ShowingMessage.Add(viewModel, args);
            try
            {
                dialogService.ShowMessage(viewModel.GetParentView(), args);
            }
            finally
            {
                ShowingMessage.Remove(viewModel);
            }
        }
    }
}
