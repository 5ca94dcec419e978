using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.UI.Wrappers;
using SDK.API.Interfaces;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using lanbeLix;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.ViewModels
{
    /// <summary>
    /// Screen listing the active non-GARRADEX pension schemes so chosen ones can be marked to close and
    /// sent for migration to the tiered scheme.
    /// </summary>
    public class GARRADEXCloseExistingSchemeViewModel : PersistingViewModel
    {
        private readonly IAppServiceGARRADEX _garradexService;

        public GARRADEXCloseExistingSchemeViewModel(INavigationService ns, IAppServiceGARRADEX garradexService) : base(ns)
        {
            _garradexService = garradexService;
            PensionCentreCommand = new RelayCommand(LaunchPensionCentre);
        }

        public override void Initialise(IView view)
        {
            LoadPensionSchemes();
            // Cleared on every initialise so a date from an earlier visit is not carried over.
            IntendedCloseDate = null;
            base.Initialise(view);
        }

        /// <summary>
        /// Gets the list of active other pension schemes
        /// </summary>
        private void LoadPensionSchemes()
        {
            // A null result leaves Items unset, which keeps Save disabled through CanSave.
            var pensions = _garradexService.PensionOperations.GetActiveNonGARRADEXPensionSchemes(false).Data;

            if (pensions != null)
            {
                var viewModels = CreatePensionSchemeWrappers(pensions);
                Items = new ObservableCollection<PensionSchemeWrapper>(viewModels);
            }
        }

        private IEnumerable<PensionSchemeWrapper> CreatePensionSchemeWrappers(IEnumerable<PensionSchemeDTO> pensionSchemeDtos)
        {
            return WrapperFactory.WrapObjects(pensionSchemeDtos, PensionSchemeWrapperCreator);
        }

        private PensionSchemeWrapper PensionSchemeWrapperCreator(PensionSchemeDTO arg)
        {
            return new PensionSchemeWrapper(arg, _garradexService);
        }

        /// <summary>
        /// Gets the collection of pension schemes to display
        /// </summary>
        public ObservableCollection<PensionSchemeWrapper> Items { get; private set; }

        /// <summary>
        /// Gets or sets the date which being set as an intended close date for selected pensions.
        /// </summary>
        public DateTime? IntendedCloseDate { get; set; }

        protected override bool CanSave()
        {
            // Saving needs a loaded list; without one there is nothing to mark or migrate.
            return base.CanSave() && Items != null;
        }

        protected override void OnSave()
        {
            if (Items != null)
            {
                var pensionDtosToMigrate = new List<PensionSchemeDTO>();

                foreach (PensionSchemeWrapper schemeWrapper in Items)
                {
                    // copy bound property
                    schemeWrapper.IntendedClose = schemeWrapper.IsSelected;

                    // selected wrappers are sent for migration
                    if (schemeWrapper.IsSelected)
                    {
                        // IntendedClose is set before Save so the returned DTO carries the close
                        // flag copied from the selection.
                        pensionDtosToMigrate.Add(schemeWrapper.Save());
                    }
                }

                // run the schemes to process migration
                _garradexService.PensionOperations.MigrateOldPensionSchemes(CommandOperation.Execute, pensionDtosToMigrate);
            }

            // Runs whether or not Items was loaded, so the screen always closes after save.
            base.OnRequestClose(result => { });
        }

        /// <summary>
        /// Gets or sets the Command that launches the Pension Centre 
        /// </summary>
        public ICommand PensionCentreCommand { get; private set; }

        private void LaunchPensionCentre()
        {
            LaunchpadHelper.Launch(WebPage.PensionCentreV21_Welcome, ResourceHelper.GetString("ModuleName"), false);
        }
    }
}
