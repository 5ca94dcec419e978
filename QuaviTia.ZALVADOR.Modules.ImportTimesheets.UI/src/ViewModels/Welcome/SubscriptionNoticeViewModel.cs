/*
 * Backs a notice dialog with two choices. Each command stores its choice and closes the dialog
 * straight away; the Yes choice first navigates to the subscribe address named by a resource id.
 */
using Druid.MVVM.WPF.Services;
using Common.UI.Helpers;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace ImportTimesheets.UI.ViewModels.Welcome
{
    /// <summary>
    /// The Subscription Notice dialog.
    /// </summary>
    public class SubscriptionNoticeViewModel : ViewModelBase
    {

        #region construction

        public SubscriptionNoticeViewModel( INavigationService ns ) : base( ns )
        {
        }

        #endregion construction

        #region commands
        private ICommand _yesCommand;
        private ICommand _maybeCommand;

        /// <summary>
        /// Built on first read and cached, so every binding to it gets the same command instance.
        /// </summary>
        public ICommand YesCommand
        {
            get
            {
                if( _yesCommand == null )
                {
                    _yesCommand = new RelayCommand( () =>
                         {
                         ProcessSelection(SubscriptionNoticeWindowResult.Yes);
                     } );
                }
                return _yesCommand;
            }
        }

        public ICommand MaybeCommand
        {
            get
            {
                if( _maybeCommand == null )
                {
                    _maybeCommand = new RelayCommand( () =>
                         {
                            ProcessSelection(SubscriptionNoticeWindowResult.Maybe);
                         } );
                }
                return _maybeCommand;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Holds the choice just made; ProcessSelection must set it before CloseResultHandler reads
        /// it.
        /// </summary>
        private SubscriptionNoticeWindowResult _processSelectionResult;

        private void CloseResultHandler()
        {
            // Maybe skips the navigation and only closes the dialog.
            if( _processSelectionResult == SubscriptionNoticeWindowResult.Yes )
            {
                WebNavHelper.NavigateTo( ResourceHelper.GetString( "Help.SubscribeUrl.RedirectId" ) );
            }
            // Runs for both choices, after any navigation has been started.
            OnRequestClose();
        }
        private void ProcessSelection(SubscriptionNoticeWindowResult result)
        {
            _processSelectionResult = result;
            CloseResultHandler();
        }
        #endregion methods

    }
}
