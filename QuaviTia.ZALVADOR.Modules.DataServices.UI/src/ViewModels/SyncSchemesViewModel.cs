/*
 * Drives a screen that lists PDX schemes still to be matched against the company's pension
 * schemes. Initialise(view) registers a messenger handler before calling the base initialisation.
 * When a DataLoaded message arrives, the handler first runs the private Initialise, which loads
 * company schemes and previously synced PDX schemes. It then builds the PDX grid from the message,
 * leaving out schemes that were already matched. ResetDataOnInitialise gates the service fetch, so
 * repeated loads skip it while the flag is false.
 */
using DataServices.UI.Helpers;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using AECommon.Helpers;
using Common.UI.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DataServices.UI.ViewModels
{
    public class SyncSchemesViewModel : BaseSyncSchemesViewModel, ISyncSchemesWrapperProvider
    {
        private ICommand _closeCommand;
        private readonly HeaderInfo _headerInfo = new HeaderInfo("SyncSchemes", false);

        public SyncSchemesViewModel(INavigationService ns, PensionProviders.AppServices.Interfaces.IAppServiceProviders ps, IDialogService ds, Autoenrolment.AppServices.Interfaces.IAppServiceAE ae) : base(ns, ps, ds, ae)
        {
            // Starts true so the first DataLoaded message performs the full service fetch in the
            // private Initialise.
            this.ResetDataOnInitialise = true;
        }

        public override void Initialise(IView view)
        {
            // register to messages
            this.MessengerInstance.Register<SyncSchemesRefreshDataMessage>(this, true, message =>
            {
                // Messages with any other id are ignored by this handler.
                if (message.MessageId == RefreshDataMessageEnum.DataLoaded)
                {
                    // Runs before the grid is built so PreviouslyMatchedPDXSchemes is current when
                    // used as the exclusion list below.
                    this.Initialise();
                    // create a grid of PDX schemes
                    var grid = new ObservableCollection<DataServicesPensionSchemeWrapper>(
                       message.SyncedSchemes.WrapObjects<DataServicesPensionSchemeWrapper, PensionProviders.AppServices.Interfaces.Providers.PDXSchemeDTO>
                       (dto => new DataServicesPensionSchemeWrapper(DtoMapHelper.MapDto(dto), dto.Provider, dto.PayrollPensionDescription, false)));

                    if (this.PreviouslyMatchedPDXSchemes != null && this.PreviouslyMatchedPDXSchemes.Any())
                    {
                        // Filtering is by UUID: if the message holds A, B and C and B was
                        // previously matched, PDXSchemes becomes A and C.
                        this.PDXSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>(grid.Where(pdx => !this.PreviouslyMatchedPDXSchemes.Any(prevPdx => prevPdx.UUID == pdx.UUID)));
                    }
                    else
                    {
                        this.PDXSchemes = grid;
                    }

                    // The progress maximum is the number of schemes left after filtering; with A
                    // and C remaining it is 2.
                    this.MaxProgress = this.PDXSchemes.Count();
                    // Raised explicitly so bound text refreshes after PDXSchemes and MaxProgress
                    // change.
                    this.RaisePropertyChanged(() => this.ProgressBarText);
                    this.RaisePropertyChanged(() => this.SchemesToMatchText);
                }
            });

            // Call it after because the register to messages has to be defined.
            base.Initialise(view);
        }

        private void Initialise()
        {
            // The fetch needs both services and the reset flag; otherwise only the property
            // notifications at the end run.
            if (this._pdxService != null && this._aeService != null && this.ResetDataOnInitialise)
            {
                SDK.API.Interfaces.IResult<System.Collections.Generic.ICollection<Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>> aePensionSchemes = this._aeService.PensionSchemeOperations.GetPensionSchemesForDataServices();
                var pdxProviders = this._pdxService.ProviderOperations.GetProviders().Data;
                // A null Data collection is treated as empty, so the loop is skipped.
                foreach (var payrollScheme in aePensionSchemes.Data ?? new List<Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>())
                {
                    // Providers are matched on name; a scheme whose provider is not found gets an
                    // empty ProviderName.
                    var provider = pdxProviders.FirstOrDefault(p => p.name == payrollScheme.Provider);
                    payrollScheme.ProviderName = provider?.friendlyName ?? string.Empty;
                }

                // get the PDX schemes that are from syncing
                var syncedPdx = this._pdxService.PayrollOperations.GetSyncedPDXSchemes().Data;
                // Assigned before the validation check, so this list is replaced even when the
                // scheme fetch fails.
                this.PreviouslyMatchedPDXSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>(syncedPdx.WrapObjects<DataServicesPensionSchemeWrapper, PensionProviders.AppServices.Interfaces.Providers.PDXSchemeDTO>
                       (dto => new DataServicesPensionSchemeWrapper(DtoMapHelper.MapDto(dto), dto.Provider, dto.PayrollPensionDescription, false)));

                // On failure the method returns early: CompanySchemes is left as it was, and the
                // reset flag stays true, so the next call fetches again.
                if (!aePensionSchemes.Validation.Succeeded)
                {
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, "Error", "There was a problem retrieving the list of providers.", MessageBoxButton.OK));
                    return;
                }

                if (aePensionSchemes.Data != null)
                {
                    // create company schemes
                    this.CompanySchemes = new ObservableCollection<CompanyPensionSchemeWrapper>(aePensionSchemes.Data.WrapObjects<CompanyPensionSchemeWrapper, Autoenrolment.AppServices.Interfaces.DTOs.DataServicesPensionSchemeDTO>
                        (dto => new CompanyPensionSchemeWrapper(dto)));
                }

                // Cleared only after a successful fetch, so later calls skip the service calls.
                this.ResetDataOnInitialise = false;
            }

            // These notifications run whether or not data was fetched, so bound state is refreshed
            // on every call.
            this.RaisePropertyChanged(() => this.IsValid);
            this.RaisePropertyChanged(() => this.EnableUndoExisting);
            this.RaisePropertyChanged(() => this.ShowPreviousMatches);
        }

        /// <summary>
        /// Close Command
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                // Created on first access and reused afterwards; executing it calls OnRequestClose
                // with null.
                return _closeCommand ?? (_closeCommand = new RelayCommand(() => OnRequestClose(null)));
            }
        }

        /// <summary>
        /// The View's header information
        /// </summary>
        public override HeaderInfo HeaderInfo { get => _headerInfo; }

        /// <summary>
        /// The contextual help to display
        /// </summary>
        public override int HelpId
        {
            get { return HelpIds.PDXSetupMatchPensionScheme; }
        }
    }
}
