/*
 * Shows a four-step setup checklist built from the setup status that the pension service returns.
 * Initialise loads that status before the base initialisation runs, and the DialogBindingList
 * getter builds the step items from it only when first read. Each step's action goes through
 * DoItNow, which opens another screen or a help page and then refreshes. The refresh reloads the
 * status, drops the cached list and re-raises every property, so the bindings rebuild the steps
 * from the new flags. Step 3 is also given CloseNotRequired, which records the bypass choice with
 * the service before the same refresh.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using Common.UI;
using Common.UI.Helpers;
using lanbeLix;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.ViewModels
{
    public class GARRADEXInitialSetupViewModel : ViewModelBase
    {
        private readonly IAppServiceGARRADEX _garradexService;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Cached checklist; null means it is rebuilt from the current Status on the next read.
        /// </summary>
        private IEnumerable<PrerequisiteItem> _dialogBindingList;

        public GARRADEXInitialSetupViewModel(INavigationService ns, IAppServiceGARRADEX garradexService, IDialogService ds)
            : base(ns)
        {
            _garradexService = garradexService;
            _dialogService = ds;

            CloseCommand = new RelayCommand(DoClose);
        }

        public override void Initialise(IView view)
        {
            LoadStatus();
            base.Initialise(view);
        }

        private void LoadStatus()
        {
            // Replaced on every refresh; the checklist reads its flags, so a null Data would make
            // building the list throw.
            Status = _garradexService.PensionOperations.GetSetupStatus().Data;
        }       

        public GARRADEXSetupStatusDTO Status { get; set; }

        /// <summary>
        /// Gets the Close Command
        /// </summary>
        public ICommand CloseCommand { get; private set; }

        private void DoClose()
        {
            base.OnRequestClose(result => { });
        }

        public IEnumerable<PrerequisiteItem> DialogBindingList
        {
            get
            {
                // Built at most once per status load, because RefreshAllData sets the cache back
                // to null after reloading Status.
                if (_dialogBindingList == null)
                {
                    // Each step's flags come from Status, so step 2 depends on
                    // IsTieredPensionsEnabled and step 3 also on CompanyTieredPensionExists; every
                    // action goes through DoItNow so a refresh follows it.
                    _dialogBindingList = new List<PrerequisiteItem>
                    {
                        new PrerequisiteItem(1, ResourceHelper.GetString("WelcomeStep1Title"), ResourceHelper.GetString("WelcomeStep1Description"), string.Empty, ResourceHelper.GetString("WelcomeStep1Help"), true, Status.IsTieredPensionsEnabled, () => DoItNow(DoItNowAction.LaunchSettings)),
                        new PrerequisiteItem(2, ResourceHelper.GetString("WelcomeStep2Title"), ResourceHelper.GetString("WelcomeStep2Description"), string.Empty, ResourceHelper.GetString("WelcomeStep2Help"), Status.IsTieredPensionsEnabled, Status.IsTieredPensionsEnabled && Status.CompanyTieredPensionExists, () => DoItNow(DoItNowAction.SetupNewTieredPension)),
                        new PrerequisiteItem(3, ResourceHelper.GetString("WelcomeStep3Title"), ResourceHelper.GetString("WelcomeStep3Description"), string.Empty, ResourceHelper.GetString("WelcomeStep3Help"), Status.IsTieredPensionsEnabled && Status.CompanyTieredPensionExists, Status.SetupComplete, () => DoItNow(DoItNowAction.CloseExistingTieredPensions), true, Status.BypassPensionCloseStep, CloseNotRequired),
                        new PrerequisiteItem(4, ResourceHelper.GetString("WelcomeStep4Title"), ResourceHelper.GetString("WelcomeStep4Description"), string.Empty, null, Status.IsTieredPensionsEnabled, false, null, false, false, null, true, () => DoItNow(DoItNowAction.LaunchPensionCentre)),
                    };
                }

                return _dialogBindingList;
            }
        }

        /// <summary>
        /// A true byPass first shows an information message; either way the choice is sent to the
        /// service and the data is refreshed, so step 3 is rebuilt from the new
        /// BypassPensionCloseStep.
        /// </summary>
        private void CloseNotRequired(bool byPass)
        {
            if(byPass)
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("SaveChangesCaption"), ResourceHelper.GetString("WelcomeStep3Popup"), null, MessageBoxButton.OK));

            _garradexService.PensionOperations.BypassPensionMigrateStep(CommandOperation.Execute, byPass);
            RefreshAllData();
        }

        private void DoItNow(DoItNowAction doItNowAction)
        {
            switch (doItNowAction)
            {
                case DoItNowAction.LaunchSettings:
                    LaunchSettings();
                    break;
                case DoItNowAction.SetupNewTieredPension:
                    SetupNewTieredPension();
                    break;
                case DoItNowAction.CloseExistingTieredPensions:
                    CloseExistingTieredPensions();
                    break;
                case DoItNowAction.LaunchAssessment:
                    LaunchAssessment();
                    break;
                case DoItNowAction.LaunchPensionCentre:
                    LaunchPensionCentre();
                    break;
            }

            // Runs after any action, even a value no case matches, so the checklist always
            // reflects work done on the opened screen.
            RefreshAllData();
        }

        private void RefreshAllData()
        {
            // Status is reloaded before the cache is cleared, so the rebuilt list reads the new
            // flags when RaiseAllPropertyChanged makes the bindings read DialogBindingList again.
            LoadStatus();
            _dialogBindingList = null;
            RaiseAllPropertyChanged();
        }

        private void LaunchSettings()
        {
            ShowViewModel<GARRADEXSettingsViewModel>();
        }

        private void SetupNewTieredPension()
        {
            ShowViewModel<GARRADEXCreateNewSchemeViewModel>();
        }

        private void CloseExistingTieredPensions()
        {
            ShowViewModel<GARRADEXCloseExistingSchemeViewModel>();
        }

        private void LaunchAssessment()
        {
            ShowViewModel<GARRADEXTieredPensionsViewModel>();
        }

        private void LaunchPensionCentre()
        {
            LaunchpadHelper.Launch(WebPage.PensionCentreV21_TP_CreatingYourGARRADEXScheme, ResourceHelper.GetString("ModuleName"), false);
        }
    }
}
