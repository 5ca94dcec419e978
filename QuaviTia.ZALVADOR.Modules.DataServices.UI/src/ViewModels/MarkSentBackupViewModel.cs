using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;

namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// The offer to back up the company data before exports are marked as sent by hand (marking
    /// them cannot be undone).
    /// </summary>
    public class MarkSentBackupViewModel : BackupViewModel
    {
        public MarkSentBackupViewModel(INavigationService ns, IAppServiceAE ae, IDialogService ds)
            : base(ns, ae, ds)
        {
        }
    }
}
