/*
 * Shows the outcome of an absence import or rejection as up to five lists, each read from its own
 * key of the dialog parameters when the dialog opens. The lists are bound as they arrive, with no
 * copying or counting, so the view decides how empty or absent lists appear. The width comes from
 * the IDialogParams under "Parameters"; the only command closes with OK.
 */
using System;
using System.Collections;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The outcome of an absence import or rejection: the lists passed under "Imported",
    /// "ImportedNoUpdate" and "ImportFailed" (import) or "Rejected" and "RejectionFailed"
    /// (rejection), sized by the IDialogParams under "Parameters". Close closes with OK.
    /// </summary>
    public class ImportAbsenceResultsViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// Stays null when "Parameters" is missing, in which case Width uses the small size.
        /// </summary>
        private IDialogParams _parameters;
        /// <summary>
        /// An import fills the first three lists and a rejection the last two, so the view can show
        /// which of the two produced the dialog.
        /// </summary>
        private IList _imported;
        private IList _importedNoUpdate;
        private IList _importFailed;
        private IList _rejected;
        private IList _rejectionFailed;

        public ImportAbsenceResultsViewModel()
        {
            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand CloseCommand { get; }

        public string Title => ResourceHelper.GetString("Import.AbsenceResults.Title");

        /// <summary>The dialog's width in pixels, from its size.</summary>
        public double Width => (double)(_parameters?.Size ?? DialogSize.Small);

        public IList Imported
        {
            get => _imported;
            private set => SetProperty(ref _imported, value);
        }

        public IList ImportedNoUpdate
        {
            get => _importedNoUpdate;
            private set => SetProperty(ref _importedNoUpdate, value);
        }

        public IList ImportFailed
        {
            get => _importFailed;
            private set => SetProperty(ref _importFailed, value);
        }

        public IList Rejected
        {
            get => _rejected;
            private set => SetProperty(ref _rejected, value);
        }

        public IList RejectionFailed
        {
            get => _rejectionFailed;
            private set => SetProperty(ref _rejectionFailed, value);
        }

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            // Width is computed from _parameters rather than set through SetProperty, so its
            // change has to be raised by hand after the field is filled.
            parameters.TryGetValue("Parameters", out _parameters);
            RaisePropertyChanged(nameof(Width));
            // Each list goes through its setter, so only lists that differ from the current value
            // raise a change.
            Imported = parameters.GetValue<IList>("Imported");
            ImportedNoUpdate = parameters.GetValue<IList>("ImportedNoUpdate");
            ImportFailed = parameters.GetValue<IList>("ImportFailed");
            Rejected = parameters.GetValue<IList>("Rejected");
            RejectionFailed = parameters.GetValue<IList>("RejectionFailed");
        }
    }
}
