/*
 * Backs one pension provider export preview in a WPF screen. It wraps a PreviewResultDTO, turns
 * its summaries into SummaryWrapper rows, and builds the Telerik grid columns, including editable
 * cells for provider-specific additional data. The constructor collects submission and field
 * validation errors, and together with the rows' own errors these decide whether the export can be
 * submitted. Column filters narrow FilteredWrappers, selections within that view drive
 * mark-as-sent, and BatchSelection values are copied into the selected visible rows. Commands call
 * the provider export service to set a manual submission state, clear errors, mark rows as
 * completed or run the export, and after success they send an ExportRefreshDataMessage so the
 * module reloads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using PensionProviders.AppServices.Interfaces;
using System.Collections.ObjectModel;
using Druid.MVVM.WPF.Wrappers;
using System.ComponentModel;
using System.Windows.Controls;
using UK.Payroll.Common.Theme;
using System.Windows.Data;
using Telerik.Windows.Controls;
using System.Windows;
using System.Linq;
using DataServices.UI.Helpers;
using DataServices.UI.ViewModels;
using PensionProviders.AppServices.Interfaces.Providers;
using DataServices.UI.ViewModels.Export;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Wrappers;
using System.Windows.Input;
using SDK.API.Interfaces;
using GalaSoft.MvvmLight.Command;
using Common.UI.Helpers;
using DataServices.UI.Views.Messages;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using System.Windows.Documents;
using Druid.MVVM.WPF.Extensions;
using DataServices.UI.Messaging;
using Druid.MVVM.WPF.Controls;
using DataServices.UI.Reporting;
using global::Reporting.AppServices.Interfaces;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// Selection lives in each SummaryWrapper's IsSelected flag. This wrapper reacts to those
    /// changes and reads them through FilteredWrappers, so selection-based values such as
    /// MarkAsSentEnabled and HasMoreThanOneSelection count only rows that pass the current filters.
    /// </summary>
    public class PreviewWrapper : SelectableWrapperBase<PreviewResultDTO>
    {
        #region Private fields

        private readonly IAppServiceProviders _pdxService;
        private readonly Autoenrolment.AppServices.Interfaces.IAppServiceAE _aeService;
        private readonly SingleWindowNavigationService _localNavService;
        private readonly IViewModelLocator _vml;
        private readonly IDialogService _dialogService;
        private readonly IReportHelperService _reportService;
        /// <summary>
        /// Drive connection details passed in by the caller. SubmitExport copies the folder, token
        /// and dataset into the direct export request and also hands the connection to the
        /// constraint path.
        /// </summary>
        private DriveInfoDTO _connection;
        private readonly ExportFolderHelper _exportFolderHelper;
        private readonly IViewModel _parent;
        /// <summary>
        /// Cached grid columns, null until Columns is first read.
        /// </summary>
        private ObservableCollection<GridViewColumn> columns;
        private ObservableCollection<SummaryWrapper> _summaryWrappers;
        private string _statusText;
        private string _fileType;
        private bool _isSent;
        private bool _isConfirmed;
        private bool _isRejected;
        private RelayCommand _sentCommand;
        private RelayCommand _rejectCommand;
        private RelayCommand _confirmCommand;
        private RelayCommand _clearErrorsCommand;
        private ICommand _copyLinkCommand;
        private bool _manualUpload;
        private ICommand _editAdditionalDataCommand;
        private ICommand _submitExportCommand;
        private ICommand _processExportCommand;
        private ICommand _markAsSentCommand;
        private ICommand _printCommand;
        private ICommand _exportCommand;
        private ICommand _emailCommand;
        /// <summary>
        /// Report row collections keyed by report name. Each is filled on the first run of that
        /// report and reused afterwards, so later edits to the rows do not reach a report already
        /// run from this wrapper.
        /// </summary>
        private Dictionary<string, System.Collections.ObjectModel.Collection<AdditionalReportDataDTO>> _reportData;
        /// <summary>
        /// One entry per combo-box header, each holding a pending batch value. Columns replaces
        /// this initial empty instance, and the setter moves the CollectionChanged subscription to
        /// whichever dictionary is current.
        /// </summary>
        private ObservableDictionary<string, object> _batchSelection = new ObservableDictionary<string, object>();

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Leaves every service field null and the error collections unset, so members that call
        /// services, show dialogs or read SubmissionErrors depend on the other constructor.
        /// </summary>
        public PreviewWrapper(PreviewResultDTO dto) : base(dto)
        {

        }

        /// <summary>
        /// State is read from parentWrapper, so the grid layout and button visibility follow the
        /// parent export status. Summary rows are wrapped with this instance as their parent. The
        /// status, title and description texts are computed once here, so later changes to
        /// StatusDescription, ProviderFriendlyName or CreationDate do not refresh them.
        /// </summary>
        public PreviewWrapper(PreviewResultDTO dto, IViewModel parent, IAppServiceProviders ps, SingleWindowNavigationService lns, DriveInfoDTO connection, Autoenrolment.AppServices.Interfaces.IAppServiceAE ae, IViewModelLocator vml, IReportHelperService rhs, ExportStatusWrapper parentWrapper, IDialogService ds) : base(dto)
        {
            _pdxService = ps;
            _aeService = ae;
            _localNavService = lns;
            _vml = vml;
            _connection = connection;
            _dialogService = ds;
            _reportService = rhs;
            _parent = parent;
            _exportFolderHelper = new ExportFolderHelper(ps);
            AdditionalComboItems = new Dictionary<string, BindingList<string>>();
            NewItems = new List<NewItems>();
            State = parentWrapper.State;
            ParentWrapper = parentWrapper;
            GeneralValidationFailureText = ResourceHelper.GetString("GeneralValidationFailureText");
            SecondaryValidationFailureText = ResourceHelper.GetString("SecondaryValidationFailureText");
            // With no Summaries the field stays unset, and the next read of SummaryWrappers
            // creates an empty collection instead, so the checks that follow never meet null.
            if (Summaries != null)
            {
                SummaryWrappers = new ObservableCollection<SummaryWrapper>(WrapperFactory
                    .WrapObjects<SummaryWrapper, Summary>(Summaries, sumdto => new SummaryWrapper(sumdto, this)));
            }
            StatusText = GetStatusText();
            // FileType comes from the first row only; rows with other event types do not change
            // it.
            if (SummaryWrappers != null && SummaryWrappers.Any())
            {
                SummaryWrapper summaryWrapper = SummaryWrappers.FirstOrDefault();
                if (summaryWrapper != null)
                {
                    FileType = summaryWrapper.EventType;
                }
            }

            // Both flags are false here, so CanShowStatusButtons depends only on State being Pending.
            if (ExportType == ImportExportRequestType.Csv && State == ImportExportStateType.Pending)
            {
                IsConfirmed = false;
                IsRejected = false;
            }

            // Both lists are created even when there are no results, so their counts and the
            // Has... properties read zero instead of failing on null.
            SubmissionErrors = new ObservableCollection<SubmissionErrorWrapper>();
            PreviewSubmissionErrors = new ObservableCollection<SubmissionErrorWrapper>();
            // Assigned through the field rather than the property, so building the wrapper does
            // not send the ExportTypeChanged message that the ManualUpload setter publishes.
            _manualUpload = (ExportType == ImportExportRequestType.Csv);

            // Provider-level results go only into SubmissionErrors. They count towards HasErrors
            // but never block CanSubmitExport.
            if (SubmissionProviderValidationResults != null)
            {
                foreach (PDXProviderValidationResultDTO r in SubmissionProviderValidationResults)
                {
                    SubmissionErrorWrapper wrapper = new SubmissionErrorWrapper(r);
                    SubmissionErrors.Add(wrapper);
                }
            }
            if (ValidationResults != null)
            {
                // Each field result is added as the same wrapper instance to both lists.
                // SubmissionErrors therefore holds provider and field results, while
                // PreviewSubmissionErrors holds field results only. Example: 2 provider results
                // and 3 field results give counts of 5 and 3.
                foreach (PDXValidationResultDTO pDXValidationResultDTO in ValidationResults)
                {
                    foreach (PDXProviderValidationResultDTO config in pDXValidationResultDTO.FieldValidationResults)
                    {
                        SubmissionErrorWrapper wrapperConf = new SubmissionErrorWrapper(config);
                        SubmissionErrors.Add(wrapperConf);
                        PreviewSubmissionErrors.Add(wrapperConf);
                    }
                }
            }

            TitleText = GetTitleText();
            DescriptionText = GetDescriptionText();

            // Called only after every collection and text that IsValid and the error properties
            // read has been set up.
            EnableValidation(true);
        }

        #endregion

        #region Public properties

        public DateTime CreationDate { get; set; }

        public int ExportID { get;  set; }
        
        public ImportExportRequestType ExportType { get; set; }
        public string Filename { get; set; }
        public HeaderDTO[] Headers { get; set; }
        public string Provider { get; set; }
        public string ProviderFriendlyName { get; set; }
        public bool IsWebOnly { get; set; }

        public ImportExportStateType State { get; set; }
        public string StatusDescription { get; set; }
        public PDXProviderValidationResultDTO[] SubmissionProviderValidationResults { get; set; }
        public SubmissionHeaderDTO[] Submissions { get; set; }
        public Summary[] Summaries { get; set; }
        public PDXValidationResultDTO[] ValidationResults { get; set; }
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        /// <summary>
        /// Counts selected rows in the filtered view. With 2 of 10 visible rows selected it returns
        /// true; with 1 it returns false.
        /// </summary>
        public bool HasMoreThanOneSelection
        {
            get
            {
                if (FilteredWrappers != null)
                {
                    return FilteredWrappers.Count(e => e.IsSelected) > 1;
                }
                return false;
            }
        }

        /// <summary>
        /// Choice lists keyed by additional-data header name. Columns fills them while building
        /// combo-box columns, EditAdditionalData replaces them, and AddNewItem appends user entries
        /// to them.
        /// </summary>
        public Dictionary<string, BindingList<string>> AdditionalComboItems
        {
            get;
            set;
        }

        public ObservableDictionary<string, object> BatchSelection
        {
            get { return _batchSelection; }
            set
            {
                // Detaches from the old dictionary before Set, so a replaced dictionary no longer
                // pushes values into the rows. The handler is attached to the new dictionary only
                // when Set reports a change.
                if (BatchSelection != null) BatchSelection.CollectionChanged -= BatchSelection_CollectionChanged;
                if (Set(() => BatchSelection, ref _batchSelection, value))
                {
                    if (BatchSelection != null) BatchSelection.CollectionChanged += BatchSelection_CollectionChanged;
                }
            }
        }

        private bool _isExpanded = true;
        /// <summary>
        /// Re-evaluated through the IsExpanded setter, which raises this property whenever the flag
        /// changes.
        /// </summary>
        public string ShowHideDetailsText
        {
            get
            {
                if (IsExpanded)
                {
                    return ResourceHelper.GetString("HideDetailsText");
                }
                else return ResourceHelper.GetString("ShowDetailsText");
            }
        }

        public string SecondaryValidationFailureText { get; set; }
        /// <summary>
        /// Inserts Provider as the first format argument of the resource string.
        /// </summary>
        public string FilesCreatedHeaderText
        {
            get
            {
                return string.Format(ResourceHelper.GetString("FilesCreatedHeaderText"), this.Provider);
            }
        }
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (Set(() => IsExpanded, ref _isExpanded, value))
                {
                    RaisePropertyChanged(() => ShowHideDetailsText);
                }
            }
        }
        /// <summary>
        /// Reading gives true only when every visible row is selected, and never null. Setting null
        /// leaves selections as they are. Setting true or false affects only rows that pass the
        /// current filters.
        /// </summary>
        public bool? AreAllSelected
        {
            get
            {
                return CheckAreAllSelected();
            }
            set
            {
                if (value == true) SelectAll();
                else if (value == false) ClearSelections();
                RaisePropertyChanged(() => HasMoreThanOneSelection);
            }
        }

        /// <summary>
        /// Column filters applied by FilteredWrappers. The list starts empty, so FilteredWrappers
        /// initially returns SummaryWrappers itself.
        /// </summary>
        private List<IColumnFilterDescriptor> _filters = new List<IColumnFilterDescriptor>();

        /// <summary>
        /// Built on the first read and cached, so State, Headers and the summary rows must be final
        /// by then; later changes do not rebuild the columns. Reading this property also fills
        /// AdditionalComboItems, NewItems and BatchSelection as a side effect.
        /// </summary>
        public ObservableCollection<GridViewColumn> Columns
        {
            get
            {
                var firstWrapper = SummaryWrappers.FirstOrDefault();
                if (columns == null)
                {
                    columns = new ObservableCollection<GridViewColumn>();
                    var starLength = new GridViewLength(1, GridViewLengthUnitType.Star);
                    // Without Headers, the else branch gives a fixed read-only layout with no
                    // selection column and no additional-data columns.
                    if (Headers != null)
                    {
                        // The selection checkbox column appears only while the export is Unsent.
                        if (State == ImportExportStateType.Unsent)
                            columns.Add(new GridViewColumn()
                            {
                                IsFilterable = false,
                                HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                                CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                                CellTemplate = DataTemplateFactory.CreateMultiSelectCheckBoxColumn(),
                                IsResizable = false
                            });
                        // Reference, name, pay frequency and tax period come first.
                        // Additional-data columns are inserted after them and before the provider
                        // reference, contribution, event and total columns.
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("RefTitle"), TextWrapping=System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("Reference") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true, HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell
                            
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EmployeeNameTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("FullName") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = true,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("PayFrequencyTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PaymentPeriodText") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        // StringFormat "d" shows the pay period start as a short date in the
                        // current culture.
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = true,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("TaxPeriodTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PayPeriodStart") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true, StringFormat = "d" },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });

                        // Completed and Rejected exports show additional data read-only. Every
                        // header with a Type becomes a text column, whether or not any row holds a
                        // value for it.
                        if (State == ImportExportStateType.Completed || State == ImportExportStateType.Rejected)
                        {
                            foreach (HeaderDTO additionalDataItem in Headers)
                            {
                                if (additionalDataItem.Type != null)
                                {
                                    GridViewColumn column = new GridViewColumn()
                                    {
                                        IsFilterable = false,
                                        Header = new TextBlock()
                                        {
                                            Text = additionalDataItem.Name,
                                            TextWrapping = System.Windows.TextWrapping.Wrap
                                        },
                                        HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                                        CellStyle = Application.Current.TryFindResource("NoSelectionHighlightSageGridViewCellStyle") as Style,
                                        TabStopMode = GridViewTabStop.Cell,
                                        CellTemplate = DataTemplateFactory.CreateTextBlockDataTemplateFromHeader(additionalDataItem)
                                    };
                                    columns.Add(column);
                                }
                            }
                        }
                        else
                        {
                            // Other states get editable columns, but only for headers with a Type
                            // that at least one row carries in AdditionalDataItems. Headers that
                            // no row uses produce no column.
                            foreach (HeaderDTO header in Headers)
                            {
                                if (header.Type != null)
                                {

                                    DataTemplate template = null;
                                    Style footerStyle = null;
                                    if (SummaryWrappers.Any(s => s.AdditionalDataItems.ContainsKey(header.Name)))
                                    {
                                        switch (header.Type)
                                        {
                                            case PreviewFieldType.ComboBox:
                                                // Starts as an empty list, so a failed service call
                                                // leaves no choices rather than a null list.
                                                IEnumerable<string> data = new List<string>();
                                                try
                                                {
                                                    // Looks up choices by header name first and falls
                                                    // back to the header key only when the name returns
                                                    // none.
                                                    data = _pdxService.ExportOperations
                                                        .GetAdditionalDataItems(Provider, header.Name).Data;
                                                    if (!data.Any())
                                                    {
                                                        data = _pdxService.ExportOperations
                                                            .GetAdditionalDataItems(Provider, header.Key).Data;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The error is shown in a dialog and column building
                                                    // continues, so the column still appears with an
                                                    // empty choice list.
                                                    _dialogService.ShowMessage(_parent?.View?.GetParentView(),
                                                        new MessageArgs(MessageTypeEnum.Error,
                                                            ResourceHelper.GetString("ModuleName"),
                                                            $"There was an error getting your data {ex}"));
                                                }

                                                // Only headers that returned choices get a combo
                                                // list, a NewItems entry and a BatchSelection slot.
                                                // Dictionary.Add throws on a repeated key, so header
                                                // names must be unique within Headers for this
                                                // branch.
                                                if (data.Any())
                                                {
                                                    AdditionalComboItems.Add(header.Name, new BindingList<string>(data.ToList()));
                                                    NewItems.Add(new NewItems()
                                                    {
                                                        Key = header.Name, Provider = Provider, Text = string.Empty
                                                    });
                                                }

                                                // The combo template and footer style are created
                                                // even when no choices came back.
                                                template = DataTemplateFactory.CreateComboBoxDataTemplateFromHeader(header);
                                                footerStyle = DataTemplateFactory.CreateComboFooterStyle(header);
                                                break;
                                            case PreviewFieldType.TextBox:
                                                template = DataTemplateFactory.CreateTextBoxDataTemplateFromHeader(header);
                                                break;
                                            case PreviewFieldType.DateTimePicker:
                                                template = DataTemplateFactory.CreateDateTimePickerDataTemplateFromHeader(header);
                                                break;
                                            default:
                                                break;
                                        }

                                        // Types other than ComboBox, TextBox and DateTimePicker
                                        // leave template null and add no column.
                                        if (template != null)
                                        {
                                            // Filtering reads AdditionalDataItems[name].Value as a
                                            // string. Example: a header named "Scheme" filters on
                                            // the path AdditionalDataItems[Scheme].Value.
                                            GridViewColumn column = new GridViewColumn()
                                            {
                                                IsFilterable = true,
                                                FilterMemberPath = "AdditionalDataItems[" + header.Name + "].Value",
                                                FilterMemberType = typeof(string),
                                                Header = header.Name,
                                                HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                                                CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                                                FooterCellStyle = footerStyle,
                                                TabStopMode = GridViewTabStop.Cell,
                                                CellTemplate = template
                                            };
                                            columns.Add(column);
                                        }
                                    }
                                }
                            }
                            // Builds a fresh dictionary with a null value per combo header and
                            // assigns it through the property, which attaches
                            // BatchSelection_CollectionChanged. This runs only in the editable
                            // branch, so read-only states keep the empty initial dictionary.
                            var values = new ObservableDictionary<string, object>();
                            foreach (KeyValuePair<string, BindingList<string>> keyValuePair in AdditionalComboItems)
                            {
                                values.Add(keyValuePair.Key, null);
                            }
                            BatchSelection = values;

                        }
                        // Trailing columns shared by every state in the Headers branch.
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("ProviderRefTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("ProvidersReference") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EEContributionTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionEmployeeContributionFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("ERContributionTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionEmployerContributionFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = true,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EventTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("EventType") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell, Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("TotalTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionTotalFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell
                        });
                    }
                    else
                    {
                        // Fixed layout used when Headers is null. It has the same base and
                        // trailing columns, all read-only, and only the event column is
                        // filterable.
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("RefTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("Reference") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EmployeeNameTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("FullName") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("PayFrequencyTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PaymentPeriodText") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("TaxPeriodTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PayPeriodStart") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true, StringFormat = "d" },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("ProviderRefTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("ProvidersReference") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EEContributionTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionEmployeeContributionFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("ERContributionTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionEmployerContributionFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = true,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("EventTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("EventType") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell,
                            Width = starLength
                        });
                        columns.Add(new GridViewDataColumn()
                        {
                            IsFilterable = false,
                            Header = new TextBlock() { Text = ResourceHelper.GetString("TotalTitle"), TextWrapping = System.Windows.TextWrapping.Wrap },
                            DataMemberBinding = new Binding("PensionTotalFormatted") { Mode = BindingMode.OneWay, ValidatesOnDataErrors = true },
                            IsReadOnly = true,
                            HeaderCellStyle = Application.Current.TryFindResource("SageGridViewHeaderCellStyle") as Style,
                            CellStyle = Application.Current.TryFindResource("SageGridViewCellStyle") as Style,
                            TabStopMode = GridViewTabStop.Cell
                        });
                    }
                }
                
                return columns;
            }
        }
        #endregion

        /// <summary>
        /// Reacts only to IsSelected changes of rows, refreshing the selection-dependent
        /// properties. Changes to other row properties are ignored here.
        /// </summary>
        protected override void ItemPropertyChanged<T>(T item, string propertyName)
        {
            if (propertyName=="IsSelected")
            {
                RaisePropertyChanged(() => HasMoreThanOneSelection);
                RaisePropertyChanged(() => MarkAsSentEnabled);
                RaisePropertyChanged(() => IsSecondaryValid);
            }
            
        }

        public ExportStatusWrapper ParentWrapper { get; set; }

        /// <summary>
        /// Never returns null: a missing collection is created empty and hooked on first read.
        /// </summary>
        public ObservableCollection<SummaryWrapper> SummaryWrappers
        {
            get
            {
                // Create on read
                if (_summaryWrappers == null)
                {
                    _summaryWrappers = new ObservableCollection<SummaryWrapper>();
                    this.HookPropertyChanged(this.SummaryWrappers);
                }

                return _summaryWrappers;
            }
            set
            {
                // The getter call unhooks the current collection, creating an empty one first if
                // none existed. The new collection is hooked only when Set reports a change.
                this.UnHookPropertyChanged(this.SummaryWrappers);

                if (Set(() => SummaryWrappers, ref _summaryWrappers, value))
                {
                    this.HookPropertyChanged(this.SummaryWrappers);
                }
            }
        }
        
        private string _titleText = string.Empty;
        public string TitleText
        {
            get { return _titleText; }
            set { Set(() => TitleText, ref _titleText, value); }
        }

        private string _descriptionText = string.Empty;
        public string DescriptionText
        {
            get { return _descriptionText; }
            set { Set(() => DescriptionText, ref _descriptionText, value); }
        }
        /// <summary>
        /// Returns StatusDescription unchanged. The IsSent, IsConfirmed and IsRejected setters
        /// later overwrite StatusText with resource texts.
        /// </summary>
        private string GetStatusText()
        {
            return StatusDescription;
        }

        public string StatusText
        {
            get => _statusText;
            set => Set(() => StatusText,ref _statusText, value);
        }

        public string FileType
        {
            get => _fileType;
            set => Set(() => FileType,ref _fileType, value);
        }

        /// <summary>
        /// Lets callers force a re-read of IsValid. IsValid has no change notification of its own
        /// because it is computed from rows and error lists.
        /// </summary>
        public void CheckIsValid()
        {
            base.RaisePropertyChanged(() => this.IsValid);
        }

        /// <summary>
        /// True for every non-CSV export. A CSV export returns true only once it has been confirmed
        /// or rejected. Example: a CSV export with both flags false returns false; a web export
        /// returns true.
        /// </summary>
        public bool CanShowStatus
        {
            get
            {
                bool outputValue = true;
                if (ExportType == ImportExportRequestType.Csv && !_isConfirmed && !_isRejected)
                {
                    outputValue = false;
                }
                return outputValue;
            }
        }

        /// <summary>
        /// Same rule for the sent flag: a CSV export shows its sent status only after IsSent is
        /// true, and other export types always show it.
        /// </summary>
        public bool CanShowSentStatus
        {
            get
            {
                bool outputValue = true;
                if (ExportType == ImportExportRequestType.Csv && !_isSent)
                {
                    outputValue = false;
                }
                return outputValue;
            }
        }

        /// <summary>
        /// The buttons show only while the export is Pending and has been neither confirmed nor
        /// rejected.
        /// </summary>
        public bool CanShowStatusButtons
        {
            get { return !_isConfirmed && !_isRejected && State == ImportExportStateType.Pending; }
        }

        /// <summary>
        /// Independent of export type and State: the sent button hides as soon as IsSent is true.
        /// </summary>
        public bool CanShowSentButton
        {
            get { return !_isSent; }
        }

        /// <summary>
        /// Setting true replaces StatusText with the sent description; setting false leaves the
        /// previous text in place. Dependent visibility is raised only when the value actually
        /// changes.
        /// </summary>
        public bool IsSent
        {
            get => _isSent;
            set
            {
                
                if (Set(() => IsSent, ref _isSent, value))
                {
                    if (value)
                    {
                        StatusText = ResourceHelper.GetString("SentStatusDescriptionText");
                    }
                    RaisePropertyChanged(() => CanShowSentButton);
                    RaisePropertyChanged(() => CanShowSentStatus);
                }
            }
        }

        /// <summary>
        /// As with IsSent, the status text changes only when the flag turns true.
        /// CanShowStatusButtons and CanShowStatus are raised on every change.
        /// </summary>
        public bool IsConfirmed
        {
            get => _isConfirmed;
            set
            {
                if (Set(() => IsConfirmed, ref _isConfirmed, value))
                {
                    if (value)
                    {
                        StatusText = ResourceHelper.GetString("ConfirmedStatus");
                    }
                    RaisePropertyChanged(() => CanShowStatusButtons);
                    RaisePropertyChanged(() => CanShowStatus);
                }
            }
        }

        public bool IsRejected
        {
            get => _isRejected;
            set
            {
                if (Set(() => IsRejected, ref _isRejected, value))
                {
                    if (value)
                    {
                        StatusText = ResourceHelper.GetString("RejectedStatus");
                    }
                    RaisePropertyChanged(() => CanShowStatusButtons);
                    RaisePropertyChanged(() => CanShowStatus);
                }
            }
        }

        /// <summary>
        /// Maps the user's choice to a server state: Sent records Pending, Rejected records
        /// Rejected, and Confirmed records Completed. Each flag takes the call's result, so a
        /// failed call sets it false. The local State property is not updated here.
        /// </summary>
        void ConfirmSubmissionState(SubmissionType type)
        {
            switch (type)
            {
                case SubmissionType.Sent:
                    IsSent = SetSubmissionState(ImportExportStateType.Pending);
                    break;
                case SubmissionType.Rejected:
                    IsRejected = SetSubmissionState(ImportExportStateType.Rejected);
                    break;
                case SubmissionType.Confirmed:
                    IsConfirmed = SetSubmissionState(ImportExportStateType.Completed);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends one manual state change for this wrapper's ExportID and provider. On failure it
        /// shows the description of the last validation entry and returns false.
        /// </summary>
        bool SetSubmissionState(ImportExportStateType state)
        {
            ExportManualStateDTO exportManualStateDTO = new ExportManualStateDTO
            {
                Provider = Provider,
                ExportId = ExportID,
                State = state
            };

            IResult result =
                _pdxService.ExportOperations.ManuallySetSubmissionState(CommandOperation.Execute, exportManualStateDTO);
            if (!result.Validation.Succeeded)
            {
                _dialogService.ShowMessage(this._parent?.View?.GetParentView(),
                    new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                        $"There was a problem setting the status of this submission, {result.Validation.Last().Description}"));
                return false;
            }

            return true;
        }

        private void CopyLink()
        {
            _exportFolderHelper.CopyLinktoClipboard();
        }

        public RelayCommand SentCommand
        {
            get { return _sentCommand ?? (_sentCommand = new RelayCommand(() => ConfirmSubmissionState(SubmissionType.Sent))); }
        }

        public RelayCommand RejectCommand
        {
            get { return _rejectCommand ?? (_rejectCommand = new RelayCommand(() => ConfirmSubmissionState(SubmissionType.Rejected))); }
        }

        public RelayCommand ConfirmCommand
        {
            get { return _confirmCommand ?? (_confirmCommand = new RelayCommand(() => ConfirmSubmissionState(SubmissionType.Confirmed))); }
        }

        public RelayCommand ClearErrorsCommand
        {
            get { return _clearErrorsCommand ?? (_clearErrorsCommand = new RelayCommand(() => ClearErrors())); }
        }

        /// <summary>
        /// A provider named exactly "smart" (case-sensitive) clears the history for every summary's
        /// export ID; any other provider clears only this wrapper's ExportID. After success a
        /// reload is requested with RemoveRejected set. On failure the last validation description
        /// is shown and nothing is refreshed.
        /// </summary>
        void ClearErrors()
        {
            List<ClearExportHistoryDTO> toDelete = new List<ClearExportHistoryDTO>();
            if (String.Compare(Provider, "smart", false) == 0)
            {
                foreach (Summary item in Summaries)
                {
                    toDelete.Add(new ClearExportHistoryDTO {ExportId = item.ExportId});
                }
            }
            else
            {
                toDelete.Add(new ClearExportHistoryDTO { ExportId = ExportID });
            }
            var result = _pdxService.ExportOperations.ClearExportHistories(toDelete);
            if (result.Validation.Succeeded)
            {
                MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RequestReload) { RemoveRejected = true });

            }
            else
            {

                _dialogService.ShowMessage(_parent?.View?.GetParentView(),
                                new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                $"There was a problem clearing errors related to this submission, {result.Validation.Last().Description}"));
            }
        }

        public ICommand CopyLinkCommand
        {
            get { return _copyLinkCommand ?? (_copyLinkCommand = new RelayCommand(CopyLink)); }
        }
        /// <summary>
        /// Builds a new command on each read, unlike the cached commands above.
        /// </summary>
        public RelayCommand LaunchUrlCommand
        {
            get { return new RelayCommand(() => AEWebRedirectHelper.NavigateTo(ResourceHelper.GetString("Help.ExportErrors.Uri"))); }
        }

        /// <summary>
        /// CSV options are offered only for providers that are not web-only.
        /// </summary>
        public bool ShowCSV
        {
            get => !IsWebOnly;
        }

        /// <summary>
        /// A changed value publishes ExportTypeChanged, with Csv for true and Web for false. With a
        /// null Provider the value still changes but no message is sent, and setting the same value
        /// sends nothing.
        /// </summary>
        public bool ManualUpload
        {
            get { return _manualUpload; }
            set
            {
                if (Set(() => ManualUpload, ref _manualUpload, value))
                {
                    if (value)
                    {
                        if (this.Provider != null)
                        {
                            MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.ExportTypeChanged) { Provider = this.Provider, ExportType = ImportExportRequestType.Csv });
                        }

                    }
                    else
                    {
                        if (this.Provider != null)
                        {
                            MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.ExportTypeChanged) { Provider = this.Provider, ExportType = ImportExportRequestType.Web });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wrapper validity is exactly the submit check, so anything that blocks CanSubmitExport
        /// also marks the wrapper invalid.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return CanSubmitExport;
            }
        }

        /// <summary>
        /// Mirrors MarkAsSentEnabled, which is why both are raised together on selection, filter
        /// and batch changes.
        /// </summary>
        public bool IsSecondaryValid
        {
            get { return MarkAsSentEnabled; }
        }

        /// <summary>
        /// Needs at least one selected visible row, and every additional item of each selected row
        /// must have a non-null value whose string form is not empty. Example: two selected rows
        /// where one has an item set to "" give false. Unselected or filtered-out rows are not
        /// checked.
        /// </summary>
        public bool MarkAsSentEnabled
        {
            get
            {
                IEnumerable<SummaryWrapper> selected = FilteredWrappers.Where(w => w.IsSelected);

                if (selected.Any())
                {
                    // The second All runs only after the first has passed, so ToString is never
                    // called on a null value.
                    return selected.All(sum => sum.AdditionalDataItems.Values.All(a => a.Value != null) && sum.AdditionalDataItems.Values.All(a => a.Value.ToString().Length > 0));
                }
                return false;
            }
        }

        /// <summary>
        /// Unlike MarkAsSentEnabled, this checks every row regardless of selection or filters. The
        /// checks run in order: any empty additional item, then any preview submission error, then
        /// any row error of severity "error" (in any case) on a field that is not an
        /// additional-data item. Errors on additional-data fields are excluded because the user
        /// fills those in the grid, and other severities never block.
        /// </summary>
        public bool CanSubmitExport
        {
            get
            {
                if (!SummaryWrappers.All(sum => sum.AdditionalDataItems.Values.All(a => a.Value != null) && sum.AdditionalDataItems.Values.All(a => a.Value.ToString().Length > 0)))
                {
                    return false;
                }
                if (HasPreviewSubmissionErrors)
                {
                    return false;
                }
                if (SummaryWrappers != null)
                {
                    foreach (var w in SummaryWrappers)
                    {
                        if (w.PreviewSummaryErrors != null)
                        {
                            foreach (var e in w.PreviewSummaryErrors)
                            {
                                if (!w.AdditionalDataItems.ContainsKey(e.FieldName) && String.Compare(e.Severity,"error",StringComparison.OrdinalIgnoreCase)== 0)
                                {
                                    return false;
                                }
                            }
                        }

                    }
                }
                return true;
            }
        }

        public ICommand EditAdditionalDataCommand
        {
            get => _editAdditionalDataCommand ?? (_editAdditionalDataCommand = new RelayCommand(EditAdditionalData));
        }

        /// <summary>
        /// Offers the editor only headers with a Type whose Name matches a Key that the provider
        /// returns, using the parent wrapper's provider for the lookup. After ShowViewModel
        /// returns, it reloads the choices of each combo header by name using this.Provider.
        /// Existing lists are replaced and new ones added, with no fallback to the header key as in
        /// Columns.
        /// </summary>
        private void EditAdditionalData()
        {
            var args = new ExportAdditionalDataItemsEditorArguments();
            args.Provider = new ProviderWrapper(ParentWrapper.Provider);
            args.Provider.friendlyName = this.ProviderFriendlyName;
            var itemAdditionalDataItems = _pdxService.ExportOperations.GetAdditionalDataItems(args.Provider.name).Data;
            var InputHeaders = new List<HeaderDTO>();
            foreach (var additionalDataItemHeaderDto in Headers)
            {
                if (additionalDataItemHeaderDto.Type != null && itemAdditionalDataItems.Any(adi => adi.Key == additionalDataItemHeaderDto.Name))
                {
                    InputHeaders.Add(additionalDataItemHeaderDto);
                }
            }
            args.Headers = InputHeaders.ToArray();
            _localNavService.ShowViewModel<ExportAdditionalDataItemsEditorViewModel, ExportAdditionalDataItemsEditorArguments>(args);

            foreach (var dto in InputHeaders)
            {
                if (dto.Type != null && dto.Type == PreviewFieldType.ComboBox)
                {
                    IEnumerable<string> data = new List<string>();
                    try
                    {
                        data = _pdxService.ExportOperations.GetAdditionalDataItems(Provider, dto.Name).Data;
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is reported and leaves that header's list unchanged.
                        _dialogService.ShowMessage(_parent?.View?.GetParentView(),
                            new MessageArgs(MessageTypeEnum.Error,
                                ResourceHelper.GetString("ModuleName"), $"There was an error getting your data {ex}"));
                    }

                    if (data.Any())
                    {
                        if (AdditionalComboItems.ContainsKey(dto.Name))
                        {
                            AdditionalComboItems[dto.Name] = new BindingList<string>(data.ToList());
                        } 
                        else 
                        {
                            AdditionalComboItems.Add(dto.Name,new BindingList<string>(data.ToList()));
                        }
                    }
                }
            }
            // Raised once after all headers are handled, so bindings re-read the replaced lists.
            RaisePropertyChanged(() => this.AdditionalComboItems);

        }

        public ICommand SubmitExportCommand
        {
            get => _submitExportCommand ?? (_submitExportCommand = new RelayCommand(SubmitExport));
        }

        /// <summary>
        /// Runs the TPP reminder check before submitting; SubmitExportCommand skips that check and
        /// submits directly.
        /// </summary>
        public ICommand ProcessExportCommand
        {
            get => _processExportCommand ?? (_processExportCommand = new RelayCommand(ProcessExport));
        }

        public ICommand MarkAsSentCommand
        {
            get => _markAsSentCommand ?? (_markAsSentCommand = new RelayCommand(QueryMarkAsSent));
        }

        public string MarkAsSentTooltipText
        {
            get
            {
                return string.Format("Test tooltip");
            }
        }
        /// <summary>
        /// Counts provider and field results together, while PreviewSubmissionErrorText counts
        /// field results only. Both use the same resource format.
        /// </summary>
        public string SubmissionErrorText
        {
            get
            {
                return string.Format(ResourceHelper.GetString("SubmissionErrorText"), SubmissionErrors.Count);
            }
        }

        public string PreviewSubmissionErrorText
        {
            get
            {
                return string.Format(ResourceHelper.GetString("SubmissionErrorText"), PreviewSubmissionErrors.Count);
            }
        }

        /// <summary>
        /// Sums SummaryErrors over every row; the preview variant below sums PreviewSummaryErrors
        /// instead.
        /// </summary>
        public string SummaryErrorText
        {
            get
            {
                int summaryErrorCount = GetSummaryErrorCount();

                return string.Format(ResourceHelper.GetString("SummaryErrorText"), summaryErrorCount);
            }
        }

        public string PreviewSummaryErrorText
        {
            get
            {
                int summaryErrorCount = GetSummaryPreviewErrorCount();

                return string.Format(ResourceHelper.GetString("SummaryErrorText"), summaryErrorCount);
            }
        }

        /// <summary>
        /// HasErrors uses the full error lists and HasPreviewErrors the preview lists. Only the
        /// preview lists take part in CanSubmitExport.
        /// </summary>
        public bool HasErrors
        {
            get { return HasSubmissionErrors || HasSummaryErrors; }
        }

        public bool HasPreviewErrors
        {
            get { return HasPreviewSubmissionErrors || HasPreviewSummaryErrors; }
        }

        public bool HasSubmissionErrors
        {
            get { return SubmissionErrors != null && SubmissionErrors.Any(); }
        }

        public bool HasPreviewSubmissionErrors
        {
            get { return PreviewSubmissionErrors != null && PreviewSubmissionErrors.Any(); }
        }

        public bool HasSummaryErrors
        {
            get
            {
                return GetSummaryErrorCount() > 0;
            }
        }

        public bool HasPreviewSummaryErrors
        {
            get
            {
                return GetSummaryPreviewErrorCount() > 0;
            }
        }

        public ObservableCollection<SubmissionErrorWrapper> SubmissionErrors { get; set; }
        public ObservableCollection<SubmissionErrorWrapper> PreviewSubmissionErrors { get; set; }

        /// <summary>
        /// Creates a new command on each read. The parameter is the header name whose typed entry
        /// is added.
        /// </summary>
        public RelayCommand<string> AddNewComboItem
        {
            get
            {
                return new RelayCommand<string>(AddNewItem);
            }
        }

        /// <summary>
        /// One entry per combo header that has choices, holding the text the user types for a new
        /// choice. AddNewItem reads the text and clears it.
        /// </summary>
        public List<NewItems> NewItems
        {
            get; set;

        }

        /// <summary>
        /// Counts selected visible rows and fills the first resource text with the count and a
        /// plural suffix. Example: 3 selected rows pass 3 and "s"; 1 row passes 1 and "". The
        /// optional extra text and the continue question follow, separated by blank lines.
        /// </summary>
        private string BuildMessage(string additionalText)
        {
            var builder = new StringBuilder();
            var count = FilteredWrappers.Count(e => e.IsSelected);
            builder.AppendFormat(ResourceHelper.GetString("ConfirmMarkAsSent") + "\n\n", count,count>1?"s":"");
            if (additionalText != null && additionalText.Length > 0 )
            {
                builder.AppendFormat(additionalText + "\n\n");
            }
            builder.AppendFormat(ResourceHelper.GetString("ContinueQuestion") + "\n");
            return (builder.ToString());
        }

        /// <summary>
        /// Picks the first matching warning in a fixed order. Every message uses Yes/No buttons and
        /// the same callback, which runs MarkAsSent on Yes.
        /// </summary>
        private MessageArgs GetMarkAsSentWarningMessage()
        {
            Action<MessageArgs> method = ma => { if (ma.Result == MessageResultEnum.Yes) { MarkAsSent(); } };
            // Distinct pay period starts of the selected visible rows, newest first, so
            // FirstOrDefault gives the latest selected period.
            var selectedDates = FilteredWrappers.Where(s=>s.IsSelected).Select(w=>w.PayPeriodStart).Distinct().OrderByDescending(o=>o.Date);
            // First warning: some row in the whole list, visible or not, shares a selected period
            // but is not selected.
            if (SummaryWrappers.Any(s => selectedDates.Contains(s.PayPeriodStart) && !s.IsSelected))
            {
                return new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"),
                    BuildMessage(ResourceHelper.GetString("NotAllSelected")), method, MessageBoxButton.YesNo);
            }
            // With nothing selected this is the default DateTime, so the next check finds no
            // earlier row.
            var lastSelected = selectedDates.FirstOrDefault();
            // Second warning: an unselected row has an earlier period than the latest selected
            // one. Example: rows for April and May with only May selected trigger it, and the
            // message names the May date.
            if (SummaryWrappers.Any(f => !f.IsSelected && f.PayPeriodStart < lastSelected))
            {
                var additionalText = string.Format(ResourceHelper.GetString("LaterSelected"),lastSelected.ToShortDateString());
                return new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"),
                    BuildMessage(additionalText), method, MessageBoxButton.YesNo);
            }
            // Third warning: fewer rows are selected in the filtered view than in the whole list,
            // so some selected rows are hidden by filters and will not be marked.
            if (FilteredWrappers.Count(e=>e.IsSelected) < SummaryWrappers.Count(s=>s.IsSelected))
            {
                return new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"),
                                               BuildMessage(ResourceHelper.GetString("NotAllSelectedVisible")),
                                               method, MessageBoxButton.YesNo);
            }
            // When none of the warnings apply, the user sees a plain question with the same
            // callback.
            return new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), BuildMessage(null), method, MessageBoxButton.YesNo);
        }

        private void QueryMarkAsSent()
        {

            _dialogService.ShowMessage(_parent?.View?.GetParentView(), GetMarkAsSentWarningMessage());
        }

        /// <summary>
        /// Opens the backup view first, then marks the rows.
        /// </summary>
        private void MarkAsSent()
        {
            _localNavService.ShowViewModel<MarkSentBackupViewModel>(null, true, false);
            MarkSelectedAsSent();
        }

        /// <summary>
        /// The TPP check gets the provider name, so the reminder appears only when that name starts
        /// with "tpp". In that case the export runs only through the reminder's Continue button.
        /// </summary>
        private void ProcessExport()
        {
            if (!HandleTppSubmission(Provider ?? string.Empty, true)) SubmitExport();
        }

        /// <summary>
        /// Removes the embedded reminder before submitting, so the message does not stay over the
        /// view.
        /// </summary>
        private void SubmitTppExport()
        {
            _parent?.View?.GetParentView()?.RemoveEmbeddedView();
            SubmitExport();
        }

        /// <summary>
        /// Works only on selected visible rows. Each row's edited additional items are copied into
        /// AdditionalData and saved first. Rows with a positive ExportId then get their state set
        /// to Completed one by one. All selected DTOs, including those without an export ID, are
        /// then marked as completed together, and a reload is requested.
        /// </summary>
        void MarkSelectedAsSent()
        {
            var selectedWrappers = FilteredWrappers.Where(w => w.IsSelected).ToList();
            var setDtos = new List<Summary>();
            selectedWrappers.ForEach(s => s.AdditionalData = s.AdditionalDataItems.CloneDictionary());
            selectedWrappers.ForEach(s => s.Save());
            foreach (var wrapper in selectedWrappers)
            {
                if (wrapper.DTO.ExportId > 0)
                {
                    var exportManualStateDto = new ExportManualStateDTO
                    {
                        Provider = Provider,
                        ExportId = wrapper.DTO.ExportId,
                        State = ImportExportStateType.Completed
                    };

                    _pdxService.ExportOperations.ManuallySetSubmissionState(CommandOperation.Execute,
                        exportManualStateDto);
                }
                setDtos.Add(wrapper.DTO);
            }
            _pdxService.ExportOperations.MarkUpdateAsCompleted(CommandOperation.Execute, Provider, setDtos,null);
            this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RequestReload));
        }

        /// <summary>
        /// Only provider names starting with "tpp", in any case, show the reminder and return true,
        /// so callers skip their own submit. With showAction, the reminder has a Continue button
        /// bound to SubmitTppExport, created disabled, plus a Cancel button; without it there is
        /// only Close. Example: "TPP-Pensions" returns true, while "Smart" returns false.
        /// </summary>
        internal bool HandleTppSubmission(string providerName, bool showAction = false)
        {
            if (providerName.ToLower().StartsWith("tpp"))
            {
                _parent?.View?.GetParentView()?.ShowEmbeddedView(new ServiceGenericMessage
                {
                    ShowActionButton = showAction,
                    ActionButtonName = showAction ? "Continue" : null,
                    ActionButtonCommand = showAction ? new RelayCommand(SubmitTppExport) : null,
                    ActionButtonEnabled = false,
                    CloseButtonName = showAction ? "Cancel" : "Close",
                    MessageIconType = MessageBoxTypeEnum.Warning,
                    Title = ResourceHelper.GetString("TPPReminderCaption"),
                    Message = string.Format(ResourceHelper.GetString("TPPReminderText")),
                    MessageBody = string.Format(ResourceHelper.GetString("TPPReminderText2")),
                    HelpPrompt = "Find Out More",
                    HelpUrl = ResourceHelper.GetString("TppSubmitInfoUrl"),
                    ShowConfirmationCheckBox = true,
                    ConfirmationCheckBoxLabel = ResourceHelper.GetString("TppReminderConfirmationText")
                });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing while CanSubmitExport is false. Every row, not only selected ones, copies
        /// its additional items into AdditionalData and saves. Then this wrapper and the parent
        /// wrapper are saved, and the parent's save result is the export status used below.
        /// </summary>
        void SubmitExport()
        {
            if (CanSubmitExport)
            {
                bool exported = true;
                var selectedSummaries = SummaryWrappers.ToList();
                selectedSummaries.ForEach((s) => s.AdditionalData = s.AdditionalDataItems.CloneDictionary());
                selectedSummaries.ForEach(s => s.Save());
                Save();
                var exportStatus = ParentWrapper.Save();

                // Exports with submissions go through the constraint view model; the others go
                // straight to ExportV2.
                if (DTO.Submissions != null && DTO.Submissions.Any())
                {
                    var constraintViewModel = _vml.Resolve<ConstraintViewModel>();

                    if (constraintViewModel!= null)
                    {
                        ExportArguments exportArgs = new ExportArguments
                        {
                            ExportStatusDTO = exportStatus,
                            Connection = _connection,
                            Manual = ManualUpload
                        };

                        constraintViewModel.GenerateConstraints(exportArgs);

                        // Exports immediately when there is no constraint info and at least one
                        // summary; otherwise the constraint view is shown. exported then follows
                        // HasExported as read right afterwards, and it stays true if the
                        // constraint view model cannot be resolved.
                        if (!constraintViewModel.ConstraintInfo.Any() && constraintViewModel.Summaries.Any())
                        {
                            constraintViewModel.Export();
                        }
                        else
                        {
                            _localNavService.ShowViewModel(constraintViewModel);
                        }

                        if (!constraintViewModel.HasExported)
                        {
                            exported = false;
                        }
                    }
                }
                else
                {
                    // The request type follows ManualUpload, so toggling it between preview and
                    // submit changes how the export is sent. The date comes from the payment
                    // operations' process date.
                    var dto = new ExportDTO
                    {
                        Provider = exportStatus.Provider.name,
                        DriveFolder = _connection.DriveFolder,
                        AccessToken = _connection.AccessToken,
                        DataSetId = _connection.DatasetID,
                        Preview = false,
                        RequestType = ManualUpload ? ImportExportRequestType.Csv : ImportExportRequestType.Web,
                        Date = _aeService.PaymentOperations.GetProcessDate().Data.Value
                    };

                    var exportresult = _pdxService.ExportOperations.ExportV2(CommandOperation.Execute, dto, exportStatus);
                    // A failed export shows the last validation description and clears exported,
                    // so no refresh is sent.
                    if (!exportresult.Validation.Succeeded)
                    {
                        _dialogService.ShowMessage(_parent?.View?.GetParentView(),
                            new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                $"There was a problem submitting your data to the service {exportresult.Validation.Last().Description}"));
                        exported = false;

                    }
                }

                // Only a successful export sends RequestFullRefresh. After a failure the view
                // stays as it is, with the rows already saved.
                if (exported)
                {
                    this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RequestFullRefresh));
                }
            }
        }
        private int GetSummaryErrorCount()
        {
            return SummaryWrappers.Sum(sw => sw.SummaryErrors.Count);
        }

        private int GetSummaryPreviewErrorCount()
        {
            return SummaryWrappers.Sum(sw => sw.PreviewSummaryErrors.Count);
        }

        private string GetTitleText() => ProviderFriendlyName;

        /// <summary>
        /// Formats CreationDate as a short date and a short time in the current culture into the
        /// resource text.
        /// </summary>
        private string GetDescriptionText() => string.Format(ResourceHelper.GetString("CreatedText"), CreationDate.ToShortDateString(), CreationDate.ToShortTimeString());

        /// <summary>
        /// Finds the first NewItems entry for the header name. When both the entry and a choice
        /// list exist, its text is appended to the list and the entry is cleared for the next
        /// value; otherwise nothing happens.
        /// </summary>
        private void AddNewItem(string param)
        {
            NewItems newItem = NewItems.FirstOrDefault(a => a.Key == param);
            if (newItem != null && AdditionalComboItems.ContainsKey(param))
            {
                AdditionalComboItems[param].Add(newItem.Text);
                newItem.Text = string.Empty;
            }
        }

        /// <summary>
        /// Applies values to every row whose FullName matches the given row's, the row itself
        /// included, for keys present in both its items and the dictionary. The mark-as-sent checks
        /// are raised afterwards because the new values may have filled empty items.
        /// </summary>
        public void UpdateChildren(SummaryWrapper wrapper, Dictionary<string, object> dictionary)
        {
            IEnumerable<SummaryWrapper> wrappers = SummaryWrappers.Where(w => w.FullName == wrapper.FullName);
            if (wrappers != null)
            {
                foreach (SummaryWrapper childWrapper in wrappers)
                {
                    foreach (KeyValuePair<string, AdditionalItemWrapper> data in childWrapper.AdditionalDataItems)
                    {
                        if (dictionary.ContainsKey(data.Key))
                        {
                            childWrapper.AdditionalDataItems[data.Key].Value = dictionary.Values.FirstOrDefault();
                        }
                    }

                }
            }
            base.RaisePropertyChanged(() => this.MarkAsSentEnabled);
            base.RaisePropertyChanged(() => this.IsSecondaryValid);
        }

        /// <summary>
        /// Copies each non-null batch value into the matching item of every selected visible row,
        /// then resets all batch values to null so the batch row is empty again. Example:
        /// BatchSelection {"Scheme": "A"} with three selected rows sets Scheme to "A" on each of
        /// those rows that has a Scheme item.
        /// </summary>
        void BatchSelection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (KeyValuePair<string, object> selectedItem in BatchSelection)
            {
                if (selectedItem.Value != null)
                {
                    foreach (SummaryWrapper item in FilteredWrappers.Where(s => s.IsSelected))
                    {
                        if (item.AdditionalDataItems != null && item.AdditionalDataItems.ContainsKey(selectedItem.Key))
                        {
                            item.AdditionalDataItems[selectedItem.Key].Value = selectedItem.Value;
                        }
                    }
                }
            }
            // The reset runs after the copy loop, so every batch value is applied before any is
            // cleared.
            for (var i = BatchSelection.Count - 1; i >= 0; i--)
            {
                var keys = BatchSelection.Keys.ToArray();
                BatchSelection[keys[i]] = null;
            }
            base.RaisePropertyChanged(() => this.MarkAsSentEnabled);
            base.RaisePropertyChanged(() => this.IsSecondaryValid);
        }

        /// <summary>
        /// Returns false for an empty or null view; otherwise true only when every visible row is
        /// selected. Example: 4 visible rows with 4 selected give true, and with 3 selected give
        /// false.
        /// </summary>
        private bool CheckAreAllSelected()
        {
            bool outputValue;
            int totalCount = FilteredWrappers == null ? 0 : FilteredWrappers.Count();
            int selectedCount = FilteredWrappers == null ? 0 : FilteredWrappers.Count(ms => ms.IsSelected);
            if (totalCount == 0)
            {
                outputValue = false;
            }
            else
            {
                outputValue = totalCount == selectedCount;
            }
            return outputValue;
        }

        /// <summary>
        /// The value must be a List&lt;IColumnFilterDescriptor&gt;, because any other IList makes
        /// the cast throw. Setting it raises every property that depends on the filtered view.
        /// </summary>
        public IList<IColumnFilterDescriptor> Filters
        {
            get { return _filters; }
            set
            {
                _filters = (List<IColumnFilterDescriptor>)value;
                RaisePropertyChanged(() => Filters);
                RaisePropertyChanged(() => AreAllSelected); 
                RaisePropertyChanged(() => MarkAsSentEnabled);
                RaisePropertyChanged(() => IsSecondaryValid);
                RaisePropertyChanged(() => HasMoreThanOneSelection);
            }
        }

        /// <summary>
        /// With no filters, returns the live SummaryWrappers collection. With filters, returns a
        /// new list on each read, so adding to that list does not change the rows, while changing a
        /// row's selection does.
        /// </summary>
        public ICollection<SummaryWrapper> FilteredWrappers
        {
            get
            {
                if (this.Filters.Count > 0)
                {
                    IQueryable<SummaryWrapper> records = SummaryWrappers.AsQueryable();
                    foreach (var d in Filters)
                    {
                        if (d != null && d.IsActive)
                        {
                            // Each active descriptor builds its condition against the parameter s,
                            // and chained Where calls combine them, so a row must pass every
                            // active filter. Inactive or null descriptors are ignored, and a list
                            // holding only inactive filters returns a copy of all rows.
                            var param = System.Linq.Expressions.Expression.Parameter(typeof(SummaryWrapper), "s");
                            var where = System.Linq.Expressions.Expression.Lambda<Func<SummaryWrapper, bool>>(d.CreateFilterExpression(param), new[] { param });
                            records = records.Where(where);
                        }
                    }

                    return records.ToList();

                }
                else
                {
                    return SummaryWrappers;
                }
            }
        }

        /// <summary>
        /// Only visible rows change; rows hidden by filters keep their current selection.
        /// </summary>
        public void SelectAll()
        {
            if (FilteredWrappers.Any())
            {
                FilteredWrappers.ToList().ForEach((e) => { e.IsSelected = true; });
            }
        }

        public void ClearSelections()
        {
            if (FilteredWrappers.Any())
            {
                FilteredWrappers.ToList().ForEach((e) => { e.IsSelected = false; });
            }
        }

        /// <summary>
        /// The command parameter is the report name. Print, export and email share DoReportSelector
        /// and differ only in the report type.
        /// </summary>
        public ICommand PrintCommand
        {
            get
            {
                return _printCommand ?? (_printCommand = new RelayCommand<string>((reportName) =>
                {
                    DoReportSelector(reportName, ReportTypeEnum.Print);
                }));
            }
        }

        public ICommand ExportCommand
        {
            get
            {
                return _exportCommand ?? (_exportCommand = new RelayCommand<string>((reportName) =>
                {
                    DoReportSelector(reportName, ReportTypeEnum.Export);
                }));
            }
        }

        public ICommand EmailCommand
        {
            get
            {
                return _emailCommand ?? (_emailCommand = new RelayCommand<string>((reportName) =>
                {
                    DoReportSelector(reportName, ReportTypeEnum.Email);
                }));
            }
        }

        /// <summary>
        /// The two error report names, read from resources, open an on-screen document built from
        /// this wrapper; any other name goes to the report service.
        /// </summary>
        private void DoReportSelector(string reportName, ReportTypeEnum reportType)
        { 
            if (reportName == ResourceHelper.GetString("PDXExportPreviewErrorReportName") || reportName == ResourceHelper.GetString("PDXExportErrorReportName"))
            {
                ShowErrorReportView(reportName);
            }
            else
            {
                DoReport(reportName, reportType);
            }
        }

        /// <summary>
        /// Preview error reports use PreviewErrorSummaryReportBuilder and full error reports use
        /// ErrorSummaryReportBuilder. The resulting document is shown through
        /// PrintSummaryViewModel.
        /// </summary>
        private void ShowErrorReportView(string reportName)
        {
            PrintSummaryArguments args = new PrintSummaryArguments();
            FlowDocument document = null;
            if (reportName == ResourceHelper.GetString("PDXExportPreviewErrorReportName"))
            {
                document = PreviewErrorSummaryReportBuilder.Build(this);
            }
            else if (reportName == ResourceHelper.GetString("PDXExportErrorReportName"))
            {
                document = ErrorSummaryReportBuilder.Build(this);
            }

            args.Document = document;

            _localNavService.ShowViewModel<PrintSummaryViewModel, PrintSummaryArguments>(
                args);

        }

        /// <summary>
        /// Builds report data only on the first run for a given name and reuses the stored
        /// collection afterwards, then dispatches by report type with null as the first argument.
        /// </summary>
        private void DoReport(string reportName, ReportTypeEnum reportType)
        {
            try
            {
                if (!ReportData.ContainsKey(reportName))
                {
                    ReportData[reportName] = GetReportData(reportName);
                }
                var reportDataCollection = ReportData[reportName];
                switch (reportType)
                {
                    case ReportTypeEnum.Email:
                        _reportService.DoEmail<AdditionalReportDataDTO>(null, reportName, reportDataCollection);
                        break;
                    case ReportTypeEnum.Export:
                        _reportService.DoExport<AdditionalReportDataDTO>(null, reportName, reportDataCollection);
                        break;
                    case ReportTypeEnum.Print:
                        _reportService.DoPrint<AdditionalReportDataDTO>(null, reportName, reportDataCollection);
                        break;
                }
            }
            catch (Exception e)
            {
                _dialogService.ShowMessage(_parent?.View?.GetParentView(),
                    new MessageArgs(MessageTypeEnum.Error, "Unexpected error running report",
                        $"TODO: This report is not yet implemented"));
            }

        }

        /// <summary>
        /// Created on first use and kept for the wrapper's lifetime.
        /// </summary>
        private Dictionary<string, System.Collections.ObjectModel.Collection<AdditionalReportDataDTO>> ReportData
        {
            get
            {
                if (_reportData == null) _reportData = new Dictionary<string, System.Collections.ObjectModel.Collection<AdditionalReportDataDTO>>();
                return _reportData;
            }
        }

        /// <summary>
        /// For "PDXExportHistory.report", makes one row per summary in list order, regardless of
        /// selection or filters.
        /// </summary>
        private System.Collections.ObjectModel.Collection<AdditionalReportDataDTO> GetReportData(string reportName)
        {
            System.Collections.ObjectModel.Collection<AdditionalReportDataDTO> collection = null;
            if (reportName == "PDXExportHistory.report")
            {
                List<AdditionalReportDataDTO> dtoCollection = new List<AdditionalReportDataDTO>();
                foreach (SummaryWrapper exportSummary in this.SummaryWrappers)
                {
                    AdditionalReportDataDTO dtoItem = new AdditionalReportDataDTO();
                    dtoItem.EmployeeReference = exportSummary.Reference;
                    dtoItem.Text1 = exportSummary.FullName;
                    dtoItem.Text2 = exportSummary.PaymentPeriodText;
                    dtoItem.Date1 = exportSummary.PayPeriodStart;
                    // Joins the additional values with ", ", leaving an empty slot for a null
                    // value. Example: the values "A", null and "C" give "A, , C" once the trailing
                    // separator is removed.
                    StringBuilder sb = new StringBuilder();
                    foreach (KeyValuePair<string, AdditionalItemWrapper> keyValuePair in exportSummary.AdditionalDataItems)
                    {
                        if (keyValuePair.Value != null && keyValuePair.Value.Value != null)
                        {
                            sb.Append(keyValuePair.Value.Value);
                        }
                        sb.Append(", ");
                    }

                    // Every item appends ", ", so a non-empty builder always ends with those two
                    // characters.
                    if (sb.Length > 0)
                    {
                        // Remove the last comma
                        sb.Remove(sb.Length - 2, 2);
                    }
                    dtoItem.Text3 = sb.ToString();
                    dtoItem.Text5 = exportSummary.ProvidersReference;
                    // Missing contributions and totals are reported as 0 and converted to double.
                    dtoItem.Value1 = (double)(exportSummary.MemberContribution.HasValue ? exportSummary.MemberContribution.Value : 0);
                    dtoItem.Value2 = (double)(exportSummary.EmployerContribution.HasValue ? exportSummary.EmployerContribution.Value : 0);
                    dtoItem.Text6 = exportSummary.EventType;
                    dtoItem.Value3 = (double)(exportSummary.PensionTotal.HasValue ? exportSummary.PensionTotal.Value : 0);
                    dtoCollection.Add(dtoItem);
                }

                collection = new System.Collections.ObjectModel.Collection<AdditionalReportDataDTO>(dtoCollection.ToList());
            }

            return collection;
        }

        #region Stats

        /// <summary>
        /// Inserts ProviderFriendlyName into the resource format.
        /// </summary>
        public string ProviderPreferenceText => string.Format(ResourceHelper.GetString("ProviderPreferenceText"),
            ProviderFriendlyName);


        /// <summary>
        /// Sums MemberContribution over every row, skipping nulls. Reading SummaryWrappers.Count
        /// first makes sure the field exists before it is indexed. Example: 10.50, null and 4.00
        /// give 14.50.
        /// </summary>
        public decimal EmployeeTotal
        {
            get
            {
                decimal employeeTotal;
                employeeTotal = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (_summaryWrappers[i].MemberContribution != null)
                        employeeTotal += (decimal)_summaryWrappers[i].MemberContribution;
                }
                return employeeTotal;
            }

        }

        /// <summary>
        /// Same pattern as EmployeeTotal, applied to EmployerContribution.
        /// </summary>
        public decimal EmployerTotal
        {
            get
            {
                decimal employerTotal;
                employerTotal = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (_summaryWrappers[i].EmployerContribution != null)
                        employerTotal += (decimal)_summaryWrappers[i].EmployerContribution;
                }
                return employerTotal;
            }
        }

        /// <summary>
        /// Gives EmployeeTotal plus EmployerTotal when there is at least one row, and 0 when there
        /// are none.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal total = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    total = EmployeeTotal + EmployerTotal;
                }
                return total;
            }
        }
        
        /// <summary>
        /// Matches "PensionEnrolments" ignoring case, while the other counters compare exactly.
        /// Example: "pensionenrolments" counts here, but "pensioncontributions" would not count
        /// under Contributions.
        /// </summary>
        public int Enrolments
        {
            get
            {
                int totalEnrolments = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (String.Compare(_summaryWrappers[i].EventType, "PensionEnrolments", true) == 0)
                    {
                        totalEnrolments++;
                    }
                }
                return totalEnrolments;
            }
        }

        /// <summary>
        /// Counts rows whose event type is exactly "PensionContributions"; null types never match.
        /// </summary>
        public int Contributions
        {
            get
            {
                int totalContributions = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (_summaryWrappers[i].EventType != null && _summaryWrappers[i].EventType == "PensionContributions")
                    {
                        totalContributions++;
                    }
                }
                return totalContributions;
            }
        }

        /// <summary>
        /// Rows with the event type "PensionCancellations" are counted as cessations.
        /// </summary>
        public int Cessations
        {
            get
            {
                int totalCessations = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (_summaryWrappers[i].EventType != null && _summaryWrappers[i].EventType == "PensionCancellations")
                    {
                        totalCessations++;
                    }
                }
                return totalCessations;
            }
        }

        /// <summary>
        /// Rows with the event type "PensionStoppedContributions" are counted as on hold.
        /// </summary>
        public int OnHold
        {
            get
            {
                int totalOnHold = 0;
                for (int i = 0; i < SummaryWrappers.Count; i++)
                {
                    if (_summaryWrappers[i].EventType != null && _summaryWrappers[i].EventType == "PensionStoppedContributions")
                    {
                        totalOnHold++;
                    }
                }
                return totalOnHold;
            }
        }
        #endregion

    }
}
