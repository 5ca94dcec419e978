/*
 * A dialog offering to check for import updates. Import opens the import dashboard as a sticky
 * view, records whether it imported into Imported, and then closes this dialog; Cancel just closes
 * it.
 */
using DataServices.UI.ViewModels;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Services;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using UK.Payroll.Common.Theme;

namespace AE.UI.ViewModels
{
    internal class ImportUpdateViewModel : ViewModelBase
    {
        private readonly INavigationService _ns;
        private readonly IViewModelLocator _vml;

        public ImportUpdateViewModel(INavigationService ns, IViewModelLocator vml)
        : base(ns)
        {
            _ns = ns;
            _vml = vml;
        }

        public bool Imported { get; set; }

        private ICommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(() =>
                {
                    OnRequestClose();
                }));
            }
        }

        private ICommand _importCommand;
        public ICommand ImportCommand
        {
            get
            {
                return _importCommand ?? (_importCommand = new RelayCommand(Import));
            }
        }

        public int HelpId => ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Import.CheckForUpdates");

        private void Import()
        {
            try
            {
                _ns.ShowViewModel<ImportDashboardViewModel>(sticky:true);
                // Imported is read right after ShowViewModel returns. If the locator yields no
                // instance, Imported keeps its previous value.
                var vm = _vml.Resolve<ImportDashboardViewModel>();
                if(vm != null)
                    Imported = vm.HasImported;
            }
            finally
            {
                // The finally block closes this dialog even when showing or resolving the
                // dashboard throws, and the exception still propagates to the caller.
                OnRequestClose();
            }
        }
    }
}
