namespace DataServices.UI.ViewModels
{
    using System.Windows.Input;
    using Autoenrolment.AppServices.Interfaces;
    using DataServices.UI.Views;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using GalaSoft.MvvmLight.Command;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Interfaces.Providers;
    using SDK.API.Interfaces;
    using System;
    using DataServices.UI.Helpers;

    /// <summary>
    /// Class BackupViewModel.
    /// Implements the <see cref="ViewModelBase" />
    /// </summary>
    /// <seealso cref="ViewModelBase" />
    public class BackupViewModel : ViewModelBase 
    {
        #region - Variables -
        private readonly IAppServiceAE _aeService;
        /// <summary>
        /// The DS
        /// </summary>
        private readonly IDialogService _ds;
        /// <summary>
        /// The no command
        /// </summary>
        private ICommand _noCommand;
        /// <summary>
        /// The yes command
        /// </summary>
        private ICommand _yesCommand;
        #endregion - Variables -

        #region - Constructors -
        /// <summary>
        /// Initializes a new instance of the <see cref="BackupViewModel" /> class.
        /// </summary>
        /// <param name="ns">The navigation service.</param>
        /// <param name="ae">The ae.</param>
        /// <param name="ds">The dialog service.</param>
        public BackupViewModel(INavigationService ns, IAppServiceAE ae, IDialogService ds) 
            : base(ns)
        {
            _ds = ds;
            _aeService = ae;
        }
        #endregion - Constructors -

        #region - Properties -
        /// <summary>
        /// Gets the no command.
        /// </summary>
        /// <value>The no command.</value>
        public ICommand NoCommand => _noCommand ?? (_noCommand = new RelayCommand(() =>
                                         OnRequestClose()));
        /// <summary>
        /// Gets the yes command.
        /// </summary>
        /// <value>The yes command.</value>
        public ICommand YesCommand => _yesCommand ?? (_yesCommand = new RelayCommand(InvokeBackup));

        /// <summary>
        /// Gets the help identifier.
        /// </summary>
        /// <value>The help identifier.</value>
        public int HelpId => HelpIds.BackupPage;
        #endregion - Properties -

        #region - Methods -
        #region Private Methods
        /// <summary>
        /// Invokes the backup.
        /// </summary>
        private void InvokeBackup()
        {
            // Starts a backup to the default path. The dialog stays open until CheckBackup sees a
            // successful result.
            try
            {
                // ***** Backup current db
                var defaultBackupLocation = _aeService.RollbackOperations.GetDefaultBackupPath();
                // The path arrives wrapped in a result, hence Data. CheckBackup is passed as the
                // completion callback.
                _aeService.RollbackOperations.BackupFile(defaultBackupLocation.Data, CheckBackup);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks whether backup completed.
        /// </summary>
        /// <param name="result">The result.</param>
        private void CheckBackup(IResult result)
        {
            // A null result, a null Validation or a failed validation all leave the dialog open.
            // Only success closes it.
            if (result == null) return;
            if (result?.Validation == null) return;
            if (result.Validation.Succeeded)
            {
                // The callback may arrive off the UI thread, so closing is marshalled through MVVM
                // Light's DispatcherHelper, which must have been initialised on the UI thread.
                // When already on that thread, the action runs at once.
                GalaSoft.MvvmLight.Threading.DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    OnRequestClose();
                });
            }
        }
        #endregion Private Methods
        #endregion
    }
}
