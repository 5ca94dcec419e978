/*
 * Backs a confirmation dialog: the caller supplies a ConfirmArgs with the text to show, then reads
 * its Continue flag afterwards to learn the user's choice. Saving sets Continue to true and asks
 * the view to close; cancelling sets it to false.
 */
using Druid.MVVM.WPF.Services;
using UK.Payroll.Common.Theme;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
    public class ConfirmationViewModel : PersistingViewModel
    {
        public ConfirmationViewModel(INavigationService ns)
            : base(ns)
        {
            HeaderText = ResourceHelper.GetString("ModuleName");
        }

        public string Content
        {
            get 
            {
                // Falls back to an empty string when no arguments were given, so the bound text
                // never receives null.
                return Args == null ? string.Empty : Args.Content;
            }
        }

        protected override void OnSave()
        {
            base.OnSave();
            Args.Continue = true;

            OnRequestClose(a => { });
        }

        protected override void OnCancel()
        {
            base.OnCancel();
            Args.Continue = false;
        }

        private ConfirmArgs Args
        {
            get
            {
                // The as cast gives null, rather than throwing, when the stored arguments are not
                // a ConfirmArgs.
                return _arguments as ConfirmArgs;
            }
        }

        public int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Phasing.Confirmation");
    }

    public class ConfirmArgs
    {
        public string Content { get; set; }
        public bool Continue { get; set; }
    }
}
