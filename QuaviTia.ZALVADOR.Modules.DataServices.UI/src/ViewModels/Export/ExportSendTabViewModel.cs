/*
 * Lists exports that have not yet been sent. On each DataLoaded ExportRefreshDataMessage from the
 * injected messenger, Exports is rebuilt by wrapping every DTO of the message's Unsent list in an
 * ExportStatusWrapper. Each wrapper shares this view model's services, its local navigation
 * service and the message's connection. Replacing Exports notifies AnyExports and
 * CanShowNoInformationText, which drive the empty-state text. Tag counts wrappers with previews,
 * and HideTab is always false, so the tab stays visible even at zero.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using DataServices.UI.Messaging;
using PensionProviders.AppServices.Interfaces;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Messaging;
using Common.UI.Reporting;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportSendTabViewModel : DataServicesViewModelBase
    {
        #region Private fields
        private readonly IDialogService _dialogService;
        private readonly IAppServiceProviders _pdxService;
        private readonly IAppServiceAE _aeService;
        private readonly SingleWindowNavigationService _localNavService;
        private readonly IViewModelLocator _vml;
        private readonly IReportHelperService _reportService;

        private int _tag;
        private ObservableCollection<ExportStatusWrapper> _exports;
        #endregion

        #region Constructors
        public ExportSendTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae, IViewProvider vp, IViewModelLocator vml, IViewLookupService vls, IReportHelperService rhs, IMessenger messenger) : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _vml = vml;
            messenger.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
            _localNavService = new SingleWindowNavigationService(View, vp, vml, vls);
            _reportService = rhs;
        }

        #endregion

        #region Properties
        public string Header => ResourceHelper.GetString("ExportSendTabHeader");

        public string NoInformation => "You have no data to export.";

        /// <summary>
        /// Null and empty Exports both count as no exports.
        /// </summary>
        public bool AnyExports
        {
            get
            {
                var anyExports = false;
                if (Exports != null)
                {
                    anyExports = Exports.Any();
                }

                return anyExports;
            }
        }
 
        public bool CanShowNoInformationText => !AnyExports;

        public bool ShowSave => true;

        public int Tag
        {
            get { return _tag; }
            set
            {
                // HideTab is re-notified only on a real change of count, though its value here
                // never changes.
                if (Set(() => Tag, ref _tag, value))
                {
                    RaisePropertyChanged(() => HideTab);
                }
            }
        }
        public bool HideTab => false;

        public ObservableCollection<ExportStatusWrapper> Exports
        {
            get => _exports;
            set
            {
                // Both derived properties are raised only when the Exports reference is replaced,
                // not when items inside the collection change.
                if (Set(() => Exports, ref _exports, value))
                {
                    RaisePropertyChanged(() => AnyExports);
                    RaisePropertyChanged(() => CanShowNoInformationText);
                }
            }
        }

        public override int HelpId => HelpIds.ExportSendTab;
        #endregion

        #region Methods
        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            // Messages other than DataLoaded, such as reload requests, are ignored.
            if (message.MessageId == RefreshDataMessageEnum.DataLoaded)
            {
                if (null != message.Unsent && message.Unsent.Any())
                {
                    // Unlike the enrolment tab, no filtering by event type is done here, so every
                    // unsent export is shown.
                    Exports = new ObservableCollection<ExportStatusWrapper>(
                        WrapperFactory.WrapObjects<ExportStatusWrapper, ExportStatusDTO>(message.Unsent,
                            dto => new ExportStatusWrapper(dto, this, _pdxService, _localNavService, message.Connection, _aeService, _vml, _dialogService, _reportService)));

                    // Exports without preview wrappers appear in the list but are not counted:
                    // five unsent exports of which three have previews give Tag 3.
                    Tag = Exports.Count(e => e.PreviewWrappers.Any());
                    return;
                }

                // A null or empty Unsent list clears Exports to null and Tag to 0.
                Exports = null;
                Tag = 0;
            }
        }
        #endregion
    }
}
