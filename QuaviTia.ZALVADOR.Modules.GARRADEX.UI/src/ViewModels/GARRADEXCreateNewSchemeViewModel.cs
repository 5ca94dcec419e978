namespace GARRADEX.UI.ViewModels
{
    #region Namespaces

    using GARRADEX.AppServices.Interfaces;
    using GARRADEX.AppServices.Interfaces.DTOs;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Common.UI.ViewModel;
    using SDK.API.Interfaces;

    #endregion



    /// <summary>
    /// View model for creating a new pension scheme
    /// </summary>
    public class GARRADEXCreateNewSchemeViewModel : PersistingViewModel
    {
        #region private member

        private readonly IAppServiceGARRADEX _garradexService;
        private PensionSchemeDTO _pensionSchemeDTO;
        private string _pensionSchemeName;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GARRADEXCreateNewSchemeViewModel"/> class.
        /// </summary>
        public GARRADEXCreateNewSchemeViewModel(INavigationService ns, IAppServiceGARRADEX garradexService)
            : base(ns)
        {
            _garradexService = garradexService;
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // A null result from Data means no scheme exists yet, which switches the rest of the
            // view model into create mode.
            _pensionSchemeDTO = _garradexService.PensionOperations.GetGARRADEXPensionScheme().Data;
        }

        #region Command Handlers

        public string PensionSchemeName
        {
            // In rename mode the text is read from and written to the DTO, and the local field is
            // used only in create mode.
            get => _pensionSchemeDTO == null ? _pensionSchemeName : _pensionSchemeDTO.PensionDescription;
            set
            {
                if (_pensionSchemeDTO == null)
                {
                    _pensionSchemeName = value;
                }
                else
                {
                    _pensionSchemeDTO.PensionDescription = value;
                }
            }
        }

        protected override bool CanSave()
        {
            // Blank or whitespace-only names cannot be saved, in both create and rename modes.
            return !string.IsNullOrWhiteSpace(PensionSchemeName);
        }

        /// <summary>
        /// Override of On Save of ViewModelBase
        /// </summary>
        protected override void OnSave()
        {
            if (_pensionSchemeDTO == null)
            {
                _garradexService.PensionOperations.CreateGARRADEXPensionScheme(CommandOperation.Execute, PensionSchemeName);
            }
            else
            {
                // Rename mode edits the existing DTO, and it still passes CommandOperation.Execute.
                _garradexService.PensionOperations.UpdatePensionScheme(CommandOperation.Execute, _pensionSchemeDTO);
            }

            // Clears the DTO before closing, so if the view model is reused, create mode applies
            // until Initialise loads the scheme again.
            ClearAllData();
            OnRequestClose(result => { });
        }

        /// <summary>
        /// Override of On Cancel of ViewModelBase
        /// </summary>
        protected override void OnCancel()
        {
            ClearAllData();
            base.OnCancel();
        }
        #endregion

        /// <summary>
        /// This method clears all the local data used in creating the new Pension Scheme
        /// </summary>
        private void ClearAllData()
        {
            // Must run while the DTO is still set so the rename text on it is cleared, and the
            // next line then drops the DTO.
            PensionSchemeName = null;
            _pensionSchemeDTO = null;
        }
    }
}
