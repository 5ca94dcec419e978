/*
 * Holds three consent flags for binding and fills them when the screen is navigated to. It takes
 * the management API parameters from "params", opens a PayrollManagementApi for the one call, and
 * copies the stored consent into the flags. Save sends the flags back in a DataConsentDto and then
 * closes the window given as the command parameter. A navigation must have set Parameters before
 * Save is run, since both calls build their API from it.
 */
using System.Windows;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using QuaviTia.Payroll.Management.API;
using QuaviTia.Payroll.Management.API.Dto;
using QuaviTia.Payroll.Management.API.Interfaces;
using QuaviTia.Payroll.Management.API.Interfaces.Controllers;

namespace QuaviTia.Payroll.UI.DataCollectionSettings.ViewModels
{
    /// <summary>
    /// The data consent choices (necessary, personalised, analytics) of the host's management API
    /// parameters, passed on navigation under "params": read when the screen opens and saved, as
    /// agreed, through the data consent controller.
    /// </summary>
    public abstract class DataConsentSettingsViewModel : BindableBase, INavigationAware
    {
        private bool _necessary;
        private bool _personalised;
        private bool _analytics;

        protected DataConsentSettingsViewModel()
        {
            SaveCommand = new DelegateCommand<object>(OnSave);
            CloseCommand = new DelegateCommand<object>(CloseWindow);
        }

        public ICommand SaveCommand { get; }

        public ICommand CloseCommand { get; }

        public bool Necessary
        {
            get => _necessary;
            // SetProperty raises PropertyChanged only when the new value differs from the stored
            // one.
            set => SetProperty(ref _necessary, value);
        }

        public bool Personalised
        {
            get => _personalised;
            set => SetProperty(ref _personalised, value);
        }

        public bool Analytics
        {
            get => _analytics;
            set => SetProperty(ref _analytics, value);
        }

        internal IManagementApiParameters Parameters { get; set; }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // When "params" is absent, Parameters keeps whatever an earlier navigation stored.
            if (navigationContext.Parameters.TryGetValue("params", out IManagementApiParameters parameters))
            {
                Parameters = parameters;
            }

            // A fresh API object is created and disposed for each load and each save, so no
            // connection is held between them.
            using (var api = new PayrollManagementApi(Parameters))
            {
                // Result blocks until the controller answers; when it returns no data the flags
                // keep their current values, false on a first open.
                var consent = api.GetController<IDataConsentController>().GetConsentAsync().Result.Data;
                if (consent != null)
                {
                    Necessary = consent.Necessary;
                    Personalised = consent.Personalised;
                    Analytics = consent.Analytics;
                }
            }
        }

        private void OnSave(object window)
        {
            using (var api = new PayrollManagementApi(Parameters))
            {
                // The first DataConsentDto argument is always passed as true, beside the three
                // flags; Wait makes the window close only after the amend call has returned.
                api.GetController<IDataConsentController>()
                   .AmendConsentAsync(new DataConsentDto(true, Necessary, Personalised, Analytics)).Wait();
            }

            CloseWindow(window);
        }

        /// <summary>
        /// A command parameter that is not a Window is ignored and nothing closes.
        /// </summary>
        private static void CloseWindow(object window)
        {
            (window as Window)?.Close();
        }
    }
}
