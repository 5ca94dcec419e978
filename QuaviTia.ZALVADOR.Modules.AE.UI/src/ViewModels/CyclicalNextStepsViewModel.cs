/*
 * View model for a next-steps window that appears in the taskbar and offers a close command and a
 * help topic id.
 */
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    public class CyclicalNextStepsViewModel : ViewModelBase
    {
        private RelayCommand _closeCommand;

        public CyclicalNextStepsViewModel()
        {
            ShowInTaskbar = true;
        }

        public ICommand CloseCommand
        {
            get
            {
                // Created on first access and then cached; the command is always enabled and
                // closes the window with an empty result callback.
                return _closeCommand ?? (_closeCommand = new RelayCommand(() =>
                {
                    OnRequestClose(result => { });
                },
                    () => true));
            }
        }

        public int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Cyclical.NextSteps");
    }
}
