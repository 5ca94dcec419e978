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
                Show(viewModel, new MessageArgs(succeeded ? MessageTypeEnum.Warning : MessageTypeEnum.Error,
                    ResourceHelper.GetString("ModuleName"), string.Join(Environment.NewLine, toShow), MessageBoxButton.OK));
            }

            return succeeded;
        }

        /// <summary>Tells the user an action succeeded.</summary>
        public static void ShowSuccessMessage(this ViewModelBase viewModel, string message)
        {
            Show(viewModel, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("ModuleName"), message, MessageBoxButton.OK));
        }

        /// <summary>Whether a message shown for the view model is still open.</summary>
        public static bool IsShowingMessage(this ViewModelBase viewModel)
        {
            return ShowingMessage.TryGetValue(viewModel, out _);
        }

        private static void Show(ViewModelBase viewModel, MessageArgs args)
        {
            var dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
            if (dialogService == null)
            {
                return;
            }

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
