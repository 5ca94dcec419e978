/*
 * Lists exports that have been sent and are awaiting confirmation. HandleRefreshDataMessages,
 * subscribed through the injected messenger, replaces Exports with wrappers built from each
 * DataLoaded message's Pending list, or sets it to null when nothing is pending. Tag holds the
 * number of pending exports and HideTab is derived from it, so the tab disappears whenever nothing
 * is pending. LaunchUrlCommand opens a provider information address read from resources.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using PensionProviders.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.Reporting;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportConfirmTabViewModel : DataServicesViewModelBase
    {
        #region Private fields
        private readonly IDialogService _dialogService;
        private readonly IAppServiceProviders _pdxService;
        private readonly IAppServiceAE _aeService;
        private readonly SingleWindowNavigationService _localNavService;
        private readonly IReportHelperService _reportService;
        private readonly IViewModelLocator _vml;

        private int _tag;
        private ObservableCollection<ExportStatusWrapper> _exports;
        #endregion

        #region Constructors
        public ExportConfirmTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae, IViewProvider vp, IViewModelLocator vml, IViewLookupService vls, IReportHelperService rhs, IMessenger messenger) : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _vml = vml;
            _localNavService = new SingleWindowNavigationService(View, vp, vml, vls);
            _reportService = rhs;
            // The true argument also delivers messages derived from ExportRefreshDataMessage.
            messenger.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
        }

        #endregion

        #region Properties
        public string Header => ResourceHelper.GetString("ExportConfirmTabHeader");
        public bool ShowSave => true;

        public int Tag
        {
            get { return _tag; }
            set
            {
                // Raising HideTab here is what lets the tab show or hide when the pending count
                // crosses zero.
                if (Set(() => Tag, ref _tag, value))
                {
                    RaisePropertyChanged(() => HideTab);
                }
            }
        }

        /// <summary>
        /// Zero pending exports hides the tab entirely.
        /// </summary>
        public bool HideTab => Tag == 0;

        public string NoInformation => "You have no pending submissions.";

        public override int HelpId => HelpIds.ExportAwaitingConfirmationTab;

        public ObservableCollection<ExportStatusWrapper> Exports
        {
            get => _exports;
            set
            {
                // The newly assigned collection is passed to HookPropertyChanged only when it
                // differs from the old one; when the list is cleared, null is passed too.
                if (Set(() => Exports, ref _exports, value))
                {
                    HookPropertyChanged(Exports);
                }
            }
        }

        /// <summary>
        /// Expression-bodied, so each read of the property builds a new RelayCommand.
        /// </summary>
        public RelayCommand LaunchUrlCommand => new RelayCommand(
	        () =>
	        {
                AEWebRedirectHelper.NavigateTo(ResourceHelper.GetString("Help.ProviderInfo.Uri"));
	        });
        #endregion

        #region Methods
        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            // Reload requests and other non-DataLoaded messages leave the current list untouched.
            if (message.MessageId != RefreshDataMessageEnum.DataLoaded)
                return;

            if (null != message.Pending && message.Pending.Any())
            {
                Exports = new ObservableCollection<ExportStatusWrapper>(
                    WrapperFactory.WrapObjects<ExportStatusWrapper, ExportStatusDTO>(message.Pending,
                        dto => new ExportStatusWrapper(dto, this, _pdxService, _localNavService, message.Connection, _aeService, _vml, _dialogService, _reportService)));

                // Unlike the send tab, every pending export counts toward Tag, whether or not it
                // has preview wrappers.
                Tag = Exports.Count;
                return;
            }

            // An absent or empty Pending list drops Tag to 0, which hides the tab.
            Exports = null;
            Tag = 0;
        }
        #endregion
    }
}
