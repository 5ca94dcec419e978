/*
 * Backs the subscription notice that InfringementChecker opens when the module is unlicensed.
 * YesCommand and MaybeCommand store the chosen answer and then ask the base class to close the
 * view, passing CloseResultHandler. That handler acts on the stored answer only when it is told
 * the close succeeded.
 */
using System.Windows.Input;
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

namespace AECommon.ViewModels
{
    public class SubscriptionNoticeViewModel : ViewModelBase
    {
        private ICommand _yesCommand;
        private ICommand _maybeCommand;
        /// <summary>
        /// Set just before OnRequestClose so that CloseResultHandler, which receives only a success
        /// flag, can tell which answer was chosen.
        /// </summary>
        private SubscriptionNoticeWindowResult _processSelectionResult;

        public SubscriptionNoticeViewModel(INavigationService vs) : base(vs)
        {
        }

        /// <summary>
        /// Each command is created on first read and cached, so bindings always get the same
        /// RelayCommand.
        /// </summary>
        public ICommand YesCommand => _yesCommand ?? (_yesCommand = new RelayCommand(
                                          () =>
                                          {
                                              ProcessSelection(SubscriptionNoticeWindowResult.Yes);
                                          }));

        public ICommand MaybeCommand => _maybeCommand ?? (_maybeCommand = new RelayCommand(
                                            () =>
                                            {
                                                ProcessSelection(SubscriptionNoticeWindowResult.Maybe);
                                            }));

        
        private void CloseResultHandler(bool success)
        {
            if (success)
            {
                switch (_processSelectionResult)
                {
                    // Yes opens the subscription shop page through Process.Start and then closes
                    // the view; the other answers close it without opening anything.
                    case SubscriptionNoticeWindowResult.Yes:
                        System.Diagnostics.Process.Start(@"http://shop.example/pensionsmodule.aspx");
                        MessengerInstance.Send(new Common.UI.Events.CloseViewArgs());
                        break;
                    case SubscriptionNoticeWindowResult.No:
                        MessengerInstance.Send(new Common.UI.Events.CloseViewArgs());
                        break;
                    case SubscriptionNoticeWindowResult.Maybe:
                        MessengerInstance.Send(new Common.UI.Events.CloseViewArgs());
                        break;
                }
            }
        }


        private void ProcessSelection(SubscriptionNoticeWindowResult result)
        {
            _processSelectionResult = result;
            OnRequestClose(CloseResultHandler);
        }
    }
}
