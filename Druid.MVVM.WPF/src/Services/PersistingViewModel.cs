using System.Windows.Input;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;

namespace Druid.MVVM.WPF.Services
{
    /// <summary>
    /// A view model that edits data and either saves or cancels: SaveCommand runs OnSave while
    /// CanSave holds, CancelCommand runs OnCancel while CanCancel holds. The base OnSave and OnCancel
    /// close the view once the subclass has done its work.
    /// </summary>
    public class PersistingViewModel : ViewModelBase
    {
        public PersistingViewModel()
        {
            CreateCommands();
        }

        public PersistingViewModel(INavigationService navigationService) : base(navigationService)
        {
            CreateCommands();
        }

        public ICommand SaveCommand { get; protected set; }

        public ICommand CancelCommand { get; protected set; }

        private bool _isCancellable = true;

        /// <summary>Whether the user may cancel now; cleared while work that must not be interrupted runs.</summary>
        public bool IsCancellable
        {
            get => _isCancellable;
            set => Set(nameof(IsCancellable), ref _isCancellable, value);
        }

        /// <summary>Whether the data differs from what was loaded.</summary>
        public virtual bool HasChanged => false;

        /// <summary>Whether the view model's work has been saved (the base OnSave has run).</summary>
        public bool IsSaved { get; protected set; }

        protected virtual void OnSave()
        {
            IsSaved = true;
            OnRequestClose(closed => { });
        }

        protected virtual bool CanSave()
        {
            return IsValid && !IsBusy;
        }

        protected virtual void OnCancel()
        {
            OnRequestClose(closed => { });
        }

        protected virtual bool CanCancel()
        {
            return IsCancellable;
        }

        /// <summary>Has the save command ask CanSave again.</summary>
        protected void RaiseCanSave()
        {
            (SaveCommand as RelayCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>Has the cancel command ask CanCancel again.</summary>
        protected void RaiseCanCancel()
        {
            (CancelCommand as RelayCommand)?.RaiseCanExecuteChanged();
        }

        private void CreateCommands()
        {
            SaveCommand = new RelayCommand(() => OnSave(), () => CanSave());
            CancelCommand = new RelayCommand(() => OnCancel(), () => CanCancel());
        }
    }
}
