using System.Collections.ObjectModel;
using System.Linq;
using DataServices.UI.Helpers;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using PensionProviders.AppServices.Interfaces;
using UK.Payroll.Common.Theme;
using System.Collections.Generic;
using Common.UI.ViewModel.Extensions;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;

namespace DataServices.UI.ViewModels.Import
{
    /// <summary>
    /// View Model for the Scheme Update Tab.
    /// </summary>
    /// <seealso cref="DataServices.UI.ViewModels.Import.DataServicesViewModelBase" />
    public class SchemeUpdateTabViewModel : DataServicesViewModelBase
    {
        /// <summary>
        /// The navigation service.
        /// </summary>
        private readonly INavigationService _ns;

        /// <summary>
        /// The Payroll Data Exchange Service.
        /// </summary>
        private readonly IAppServiceProviders _pdxService;

        /// <summary>
        /// The dialog service.
        /// </summary>
        private readonly IDialogService _dialogService;

        /// <summary>
        /// The Autoenrolment Service.
        /// </summary>
        private readonly IAppServiceAE _aeService;


        /// <summary>
        /// Is the backup saving flag.
        /// </summary>
        private bool _isSaving;

        /// <summary>
        /// Holds the Data Services pension schemes.
        /// </summary>
        private ObservableCollection<DataServicesPensionSchemeWrapper> _pdxSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();

        /// <summary>
        /// Holds Payroll System Scheme List
        /// </summary>
        private ObservableCollection<CompanyPensionSchemeWrapper> _companySchemes = new ObservableCollection<CompanyPensionSchemeWrapper>();

        /// <summary>
        /// Gets the Close Command
        /// </summary>
        private ICommand _closeCommand;

        /// <summary>
        /// Initialises a new instance of <see cref="SchemeUpdateTabViewModel"/> class.
        /// </summary>
        /// <param name="ns">The Navigation Service.</param>
        /// <param name="ps">The DataServices Service.</param>
        /// <param name="ds">The Dialog Service.</param>
        /// <param name="ae">The Autoenrolment Service.</param>
        public SchemeUpdateTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae)
            : base(ns)
        {
            this._ns = ns;
            this._pdxService = ps;
            this._dialogService = ds;
            this._aeService = ae;

            this.MessengerInstance.Register<ImportRefreshDataMessage>(this, true, this.HandleRefreshDataMessages);
        }


        /// <summary>
        /// Initialises the view with the Scheme Update Screen.
        /// </summary>
        /// <param name="view">The view that will use this view model.</param>
        public override void Initialise(IView view)
        {
            base.Initialise(view);
        }

        /// <summary>
        /// The on save.
        /// </summary>
        protected override void OnSave()
        {
            this._isSaving = true;

            // The backup screen is shown before any scheme is updated.
            this._ns.ShowViewModel<BackupViewModel>(null, true, false);

            // Disable Cancel while performing import
            this.IsCancellable = false;            
            
            // Each updated scheme is paired with a payroll scheme by UUID. A null UUID never
            // matches, and schemes with no pair are skipped.
            foreach (var updatedScheme in this.PDXSchemes)
            {
                // Get relating company scheme to keep the updated info.
                var companyScheme = this.CompanySchemes.FirstOrDefault(es => es.UUID == updatedScheme.UUID && es.UUID != null);

                if (companyScheme != null)
                {
                    // The new employee and employer rates are copied onto the payroll wrapper
                    // before the update call.
                    companyScheme.EmployeePercentageOrAmountToDeduct = updatedScheme.EmployeePercentageOrAmountToDeduct;
                    companyScheme.EmployerPercentageOrAmountToDeduct = updatedScheme.EmployerPercentageOrAmountToDeduct;

                    try
                    {
                        // need to keep the new provider reference in Payroll System table
                        var companyData = new MatchedPDXSchemesDTO
                        {
                            PreviousProvidersReference = companyScheme.ProvidersReference,
                            NewProvidersReference = updatedScheme.ProvidersReference
                        };

                        var pDXData = DtoMapHelper.MapDto(updatedScheme.Save(), updatedScheme.SelectedForSync );
                              
                        
                        // One call per scheme, each with a one-element array. If a call throws,
                        // the loop stops, the lists are kept, IsCancellable stays false and no
                        // DataPersisted message is sent.
                        this._pdxService.PayrollOperations
                            .UpdateSyncedPDXSchemes(CommandOperation.Execute, new[] { pDXData }, companyData);
                    }
                    catch (System.Exception)
                    {
                        throw;
                    }
                }                
            }

            // Clear() does not go through the property setters, so the screen is refreshed
            // explicitly below. Tag reads PDXSchemes.Count, so it is zero here.
            this.PDXSchemes.Clear();
            this.CompanySchemes.Clear();

            if (this.Tag == 0)
            {
                // The updates are contained, Initialised the screens state to false.
                this.IsInitialised = false;
            }
                        
            // Refresh Screen
            this.RefreshScreen();

            // Sent only after both lists are cleared. The scheme sync tab clears its matches and
            // refreshes when it receives this.
            this.MessengerInstance.Send(new ImportRefreshDataMessage(RefreshDataMessageEnum.DataPersisted));

            // Cancel is re-enabled only after every update call has returned.
            this.IsCancellable = true;
        }

        /// <summary>
        /// Gets the header for the tab.
        /// </summary>
        public string Header => ResourceHelper.GetString("SchemeUpdateTabHeader");

        /// <summary>
        /// Gets the tag.
        /// </summary>
        public int Tag => this.PDXSchemes.Count;

        /// <summary>
        /// Gets a value indicating whether these are any changes.
        /// </summary>
        public bool HasChanges => this.PDXSchemes != null && this.PDXSchemes.Any();

        /// <summary>
        /// Gets a value indicating whether [show save button].
        /// </summary>
        public bool ShowSave => this.PDXSchemes.Count > 0;

        /// <summary>
        /// Gets or sets the PDX schemes.
        /// </summary>
        public ObservableCollection<DataServicesPensionSchemeWrapper> PDXSchemes
        {
            get
            {
                return this._pdxSchemes;
            }

            set
            {
                if (this.Set(() => PDXSchemes, ref this._pdxSchemes, value))
                {
                    // A replaced collection is re-hooked and the counts are raised again, because
                    // Tag, ShowSave and HideTab all read PDXSchemes.
                    this.HookPropertyChanged(this.PDXSchemes);
                    this.RefreshScreen();
                }
            }
        }

        /// <summary>
        /// Gets or sets the Payroll pension schemes.
        /// </summary>
        public ObservableCollection<CompanyPensionSchemeWrapper> CompanySchemes
        {
            get
            {
                return this._companySchemes;
            }

            set
            {
                if (this.Set(() => CompanySchemes, ref this._companySchemes, value))
                {
                    // Only re-hooked, not refreshed, because none of the derived counts read
                    // CompanySchemes.
                    this.HookPropertyChanged(this.CompanySchemes);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [hide tab].
        /// </summary>
        public bool HideTab => this.Tag == 0 && !this.IsInitialised;

        /// <summary>
        /// Gets CloseCommand
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                return this._closeCommand ?? (this._closeCommand = new RelayCommand(
                    () =>
                    {
                        this.OnRequestClose();
                    }));
            }
        }

        /// <summary>
        /// Gets the HelpId
        /// </summary>
        public override int HelpId 
        {
            get { return HelpIds.ImportSchemeUpdateTab; }
        }

        /// <summary>
        /// Refreshes the screen.
        /// </summary>
        private void RefreshScreen()
        {
            // All three values derive from PDXSchemes.Count, so they are raised together.
            this.RaisePropertyChanged(() => Tag);
            this.RaisePropertyChanged(() => ShowSave);
            this.RaisePropertyChanged(() => HideTab);
        }

        /// <summary>
        /// The handle refresh data messages.
        /// </summary>
        /// <param name="refreshDataMessage">The refreshDataMessage.</param>
        private void HandleRefreshDataMessages(ImportRefreshDataMessage refreshDataMessage)
        {
            // On DataLoaded both lists are replaced with the message's collections, restoring the
            // loaded items even after a cancel.
            if (refreshDataMessage.MessageId == RefreshDataMessageEnum.DataLoaded)
            {
                // Restore Loaded Items if user cancels so we can capture a full screen changes.
                this.PDXSchemes = refreshDataMessage.UpdatedSchemes;
                this.CompanySchemes = refreshDataMessage.MatchedUpdatedSchemes;
            }
        }
    }
}
