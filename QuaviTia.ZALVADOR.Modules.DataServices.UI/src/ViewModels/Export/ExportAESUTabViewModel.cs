/*
 * Shows unsent exports that carry pension enrolment data as a tab of the export screen. The
 * constructor subscribes HandleRefreshDataMessages on the view model's own MessengerInstance. Each
 * DataLoaded message rebuilds Exports from the message's Unsent list, filtered to enrolment
 * summaries, with every DTO wrapped in an ExportStatusWrapper that shares this view model's
 * services, its local navigation service and the message's connection. Replacing Exports notifies
 * AnyExports and CanShowNoInformationText, and changing Tag notifies HideTab, so bindings refresh
 * in that chain.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using DataServices.UI.Messaging;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Messaging;
using PensionProviders.AppServices.Interfaces;
using Common.UI.Reporting;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportAESUTabViewModel : DataServicesViewModelBase
    {
        #region Private fields
        private IDialogService _dialogService;
        private IAppServiceProviders _pdxService;
        private IAppServiceAE _aeService;
        private SingleWindowNavigationService _localNavService;
        private readonly IViewModelLocator _vml;
        private IReportHelperService _reportService;

        private ICollection<EmployeeDTO> _employees;

        private int _tag;
        private ObservableCollection<ExportStatusWrapper> _exports;
        #endregion

        #region Constructors
        public ExportAESUTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae, IViewProvider vp, IViewModelLocator vml, IViewLookupService vls, IReportHelperService rhs) : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _vml = vml;
            // Passing true also delivers messages of types derived from ExportRefreshDataMessage.
            MessengerInstance.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
            _localNavService = new SingleWindowNavigationService(View, vp, vml, vls);
            _reportService = rhs;
        }

        #endregion

        #region Properties
        public string Header => ResourceHelper.GetString("ExportSendTabHeader");

        public string NoInformation => "You have no data to export";

        /// <summary>
        /// False when Exports is null as well as when it is empty, so the no-information text shows
        /// in both cases.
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
                // HideTab is re-notified only when Set reports that the count actually changed.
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
                // AnyExports and CanShowNoInformationText are computed from Exports and have no
                // setters, so they must be raised by hand whenever the collection is replaced.
                if (Set(() => Exports, ref _exports, value))
                {
                    RaisePropertyChanged(() => AnyExports);
                    RaisePropertyChanged(() => CanShowNoInformationText);
                }
            }
        }

        public override int HelpId => HelpIds.ExportAESetupTab;
        #endregion

        #region Methods
        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            // Only finished loads are handled; reload requests and other message kinds leave the
            // list as it is.
            if (message.MessageId != RefreshDataMessageEnum.DataLoaded)
                return;

            if (null != message.Unsent && message.Unsent.Any())
            {
                // Keeps an unsent export when any of its preview data has a summary whose
                // EventType equals the name PensionEnrolments; if none match, Exports becomes an
                // empty collection rather than null and Tag ends at 0.
                var unsent = message.Unsent.Where(e => e.PreviewDatas.Any(p => p.Summaries.Any(s => s.EventType == nameof(SDK.API.Interfaces.Enumerations.ExportType.PensionEnrolments))));

                Exports = new ObservableCollection<ExportStatusWrapper>(
                    WrapperFactory.WrapObjects<ExportStatusWrapper, ExportStatusDTO>(unsent,
                        dto => new ExportStatusWrapper(dto, this, _pdxService, _localNavService, message.Connection, _aeService, _vml, _dialogService, _reportService)));

                // Counts only wrappers with at least one preview wrapper: three enrolment exports
                // of which two have previews give Tag 2.
                Tag = Exports.Count(e => e.PreviewWrappers.Any());
                return;
            }

            // A missing or empty Unsent list clears Exports to null, which AnyExports treats as no
            // exports.
            Exports = null;
            Tag = 0;
        }
        #endregion
    }
}
