/*
 * Shows rejected exports and lets the user clear them. Each DataLoaded message from the injected
 * messenger replaces Exports with wrappers around its Rejected list. It sets Tag to their count
 * and AnySubmissionErrors to whether any of them has preview wrappers. ClearErrorsCommand asks for
 * confirmation, then collects export ids from the current wrappers and asks the provider service
 * to clear their history. On success it sends a reload request flagged to remove rejected items;
 * on failure an error dialog shows the last validation description.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autoenrolment.AppServices.Interfaces;
using DataServices.UI.Messaging;
using PensionProviders.AppServices.Interfaces;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Common.UI.Helpers;
using Common.UI.Reporting;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Export
{
    public class ExportErrorsTabViewModel : DataServicesViewModelBase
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
        private RelayCommand _clearErrorsCommand;
        /// <summary>
        /// Kept apart from Tag: Tag counts all rejected exports, while this is true only when at
        /// least one of them has preview wrappers.
        /// </summary>
        private bool _anySubmissionErrors;
        #endregion

        #region Constructors
        public ExportErrorsTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae, IViewProvider vp, IViewModelLocator vml, IViewLookupService vls, IReportHelperService rhs, IMessenger messenger) : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _vml = vml;
            _localNavService = new SingleWindowNavigationService(View, vp, vml, vls);
            _reportService = rhs;
            messenger.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
        }

        #endregion

        #region Properties
        public string Header => ResourceHelper.GetString("ExportErrorsTabHeader");
        public bool HideTab => Tag == 0;
        public bool ShowSave => true;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public RelayCommand ClearErrorsCommand => _clearErrorsCommand ?? (_clearErrorsCommand = new RelayCommand(CorrectedErrors));
        
        public int Tag
        {
            get { return _tag; }
            set
            {
                if (Set(() => Tag, ref _tag, value))
                {
                    RaisePropertyChanged(() => HideTab);
                }
            }
        }

        public ObservableCollection<ExportStatusWrapper> Exports
        {
            get => _exports;
            set => Set(() => Exports, ref _exports, value);
        }

        public bool AnySubmissionErrors
        {
            get => _anySubmissionErrors;
            set => Set(() => AnySubmissionErrors, ref _anySubmissionErrors, value);
        }


        public string NoInformation => "You have no submission errors to display.";

        public override int HelpId => HelpIds.ExportErrorsTab;
        #endregion

        #region Methods
        /// <summary>
        /// Only asks the question; clearing happens in the dialog's close callback, so nothing is
        /// cleared when the user answers No.
        /// </summary>
        private void CorrectedErrors()
        {
            void QuestionOnClose(MessageArgs ma)
            {
                if (ma.Result == MessageResultEnum.Yes)
                {
                    ClearErrors();
                }
            }

            _dialogService.ShowMessage(VisualTreeHelpers.GetParentView(View),
                new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                    ResourceHelper.GetString("ClearAllErrorsConfirmation"),
                    QuestionOnClose, MessageBoxButton.YesNo));
        }

        private void ClearErrors()
        {
            var clearExportHistoryDtos = new List<ClearExportHistoryDTO>();

            // Works on whichever collection the latest DataLoaded message left in Exports.
            foreach (var export in Exports)
            {
                foreach (var previewWrapper in export.PreviewWrappers)
                {
                    // Case-sensitive match: a provider named exactly smart contributes one id per
                    // summary, and every other provider one id per preview wrapper. An export with
                    // a smart preview of three summaries and one other preview yields four DTOs.
                    if (string.Compare(previewWrapper.Provider, "smart", false) == 0)
                    {
                        foreach (var summary in previewWrapper.Summaries)
                        {
                            clearExportHistoryDtos.Add(new ClearExportHistoryDTO { ExportId = summary.ExportId });
                        }
                    }
                    else
                    {
                        clearExportHistoryDtos.Add(new ClearExportHistoryDTO { ExportId = previewWrapper.ExportID });
                    }
                }
            }

            // The whole batch goes out in one call and is judged by a single Validation result.
            var result = _pdxService.ExportOperations.ClearExportHistories(clearExportHistoryDtos);
            if (result.Validation.Succeeded)
            {
                // The list is not rebuilt here; it changes only when a later DataLoaded message
                // arrives.
                MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RequestReload)
                {
                    RemoveRejected = true
                });
                return;
            }

            // Only the last validation entry's description is shown to the user.
            _dialogService.ShowMessage(View,
                new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                    $"There was a problem clearing errors related to this submission, {result.Validation.Last().Description}"
                    , MessageBoxButton.OK));
        }

        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            if (message.MessageId != RefreshDataMessageEnum.DataLoaded)
                return;

            if (null != message.Rejected && message.Rejected.Any())
            {
                Exports = new ObservableCollection<ExportStatusWrapper>(
                    WrapperFactory.WrapObjects<ExportStatusWrapper, ExportStatusDTO>(message.Rejected,
                        dto => new ExportStatusWrapper(dto, this, _pdxService, _localNavService, message.Connection, _aeService, _vml, _dialogService, _reportService)));

                // Four rejected exports with previews on just one of them give Tag 4 and
                // AnySubmissionErrors true.
                Tag = Exports.Count;
                AnySubmissionErrors = Exports.Any(e => e.PreviewWrappers.Any());

                return;
            }

            // With nothing rejected, Tag 0 hides the tab and AnySubmissionErrors is reset.
            Exports = null;
            Tag = 0;
            AnySubmissionErrors = false;
        }
        #endregion
    }
}
