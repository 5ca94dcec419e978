/*
 * Collects the extra values a pension provider export needs, shows input rows for them, and on
 * confirmation writes the entered values into the affected summaries before calling the export
 * service. GenerateConstraints must run first. It stores the export status, connection and upload
 * mode in fields, flattens summaries and submissions from all preview data, and builds the
 * ConstraintInfo rows. Export then reads those same fields and lists and converts each row's value
 * by its field type. It submits only when every row is valid, every free-text value matches its
 * pattern and no summary holds a null additional value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using DataServices.UI.Extensions;
using DataServices.UI.Wrappers;
using GalaSoft.MvvmLight.Command;
using Autoenrolment.AppServices.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using PensionProviders.AppServices.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace DataServices.UI.ViewModels
{
    public class ConstraintViewModel : DataServicesViewModelBase
    {
        #region Members

        /// <summary>
        /// Set by GenerateConstraints; Export reads the provider name from it and passes it to the
        /// export call.
        /// </summary>
        private ExportStatusDTO _dto;

        private readonly IAppServiceProviders _pdxService;
        private readonly IAppServiceAE _aeService;
        private readonly IDialogService _dialogService;
        private DriveInfoDTO _connection;
        private bool _manualUpload;
        private bool _isTPP;

        /// <summary>
        /// Filled from every preview by GenerateConstraints. Export writes entered values into each
        /// summary's AdditionalData and requires all of them to be non-null.
        /// </summary>
        public List<Summary> Summaries = new List<Summary>();
        /// <summary>
        /// Holds at most one submission per name; see the filter in GenerateConstraints.
        /// </summary>
        private List<SubmissionHeaderDTO> Submissions = new List<SubmissionHeaderDTO>();
        private ObservableCollection<ConstraintInfo> _constraintInfo = new ObservableCollection<ConstraintInfo>();
        #endregion

        #region Construction

        public ConstraintViewModel(INavigationService ns, IAppServiceProviders ps, IAppServiceAE ae, IDialogService ds) : base(ns)
        {
            _aeService = ae;
            _pdxService = ps;
            _dialogService = ds;
        }
        #endregion

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(true);
        }

        #region External views interface

        public void GenerateConstraints(ExportArguments args)
        {
            // Clears the previous run's state so that calling this again rebuilds the rows from
            // scratch.
            HasExported = false;
            Summaries.Clear();
            Submissions.Clear();
            var constraintInfoList = new List<ConstraintInfo>();
            var arguments = args;
            _dto = arguments.ExportStatusDTO;
            _isTPP = _dto.Provider.name.ToLower() == "tpp";
            _connection = arguments.Connection;
            _manualUpload = arguments.Manual;
            //Generate collective summaries list
            foreach (var summary in _dto.PreviewDatas.SelectMany(preview => preview.Summaries))
            {
                Summaries.Add(summary);
            }
            //Generate collective Submissions list
            foreach (var sub in _dto.PreviewDatas.SelectMany(preview => preview.Submissions).Distinct().Where(sub => Submissions.FirstOrDefault(subs => subs.Name == sub.Name) == null))
            {
                // The Where is evaluated lazily as the loop adds items, so it sees earlier
                // additions. Of submissions sharing a name, only the first is kept: two previews
                // that both list an item named X give one X.
                Submissions.Add(sub);
            }
            _pdxService.GetAdditionalDataItems(_dto.Provider.name);

            foreach (var submission in Submissions)
            {
                var constraint = submission.Constraint;
                if (constraint != null)
                {
                    // Splits the summaries by the key this constraint selects. Each distinct key
                    // becomes one row linked to that group's summaries, so each row's value later
                    // lands only in its own group.
                    var groupedConstraints = Summaries.GroupBy(x => GroupingHelper.GetKeyName(x, constraint)).ToList();
                    var currConstraints = new List<ConstraintInfo>();
                    // currConstraints is empty only for the first group, so the description
                    // appears once. For keys A, B, C it sits on A's row only. Options default to
                    // an empty list here.
                    foreach (var groupedEntity in groupedConstraints)
                    {
                        // Summaries grouped by constraint
                        currConstraints.Add(new ConstraintInfo(groupedEntity)
                        {
                            Name = groupedEntity.Key,
                            Text = submission.Text,
                            AdditionalItem = submission.Name,
                            Validation = submission.Validation,
                            Description = currConstraints.Any() ? string.Empty : submission.Description,
                            PreviewType = submission.Type,
                            DefaultValue = submission.DefaultValue,
                            Format = submission.Format,
                            Options = submission.Options != null ? submission.Options.Select(opt => new ListItemViewModel { Value = opt, Description = opt }).ToList() : new List<ListItemViewModel>()
                        });
                    }
                    constraintInfoList.AddRange(currConstraints);
                }
                else
                {
                    // Without a constraint the row has no linked summaries. Export then applies
                    // its value to all summaries for TPP and to none for other providers. Options
                    // stay null when the submission has none.
                    var item = new ConstraintInfo(null)
                    {
                        AdditionalItem = submission.Name,
                        Description = submission.Description,
                        Text = submission.Text,
                        Validation = submission.Validation,
                        PreviewType = submission.Type,
                        DefaultValue = submission.DefaultValue,
                        Format = submission.Format,
                        Options = submission.Options != null ? submission.Options.Select(opt => new ListItemViewModel { Value = opt, Description = opt }).ToList() : null
                    };

                    var currConstraintInfo = new List<ConstraintInfo>();
                    if (_isTPP)
                    {
                        // For TPP these two names get no input row. Instead every summary gets the
                        // item preset to false, which is non-null and so passes Export's final
                        // check. A null name makes both comparisons false, so a row is added.
                        if (submission?.Name?.ToLower() == "fulfilmentbyemail" || submission?.Name?.ToLower() == "fullfile")
                        {
                            // Add this as a new item inside the collective summaries
                            Summaries.ForEach(e => e.AdditionalData.AddOrUpdate(submission.Name, false));
                        }
                        else
                        {
                            currConstraintInfo.Add(item);
                        }
                    }
                    else
                    {
                        currConstraintInfo.Add(item);
                    }
                    constraintInfoList.AddRange(currConstraintInfo);
                }
            }
            // Assigning through the property hooks change notifications on the new rows.
            ConstraintInfo = new ObservableCollection<ConstraintInfo>(constraintInfoList);
        }
        #endregion

        #region Members

        protected override void ItemPropertyChanged<T>(T item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);
            // The base recomputes validity on IsValid. Value changes are also forwarded so the
            // view re-reads IsValid after each edit.
            if (propertyName == "Value" || propertyName == "IsValid")
            {
                RaisePropertyChanged(() => IsValid);
            }
        }
        #endregion

        #region Properties


        public ObservableCollection<ConstraintInfo> ConstraintInfo
        {
            get { return _constraintInfo; }
            set
            {
                // Set returns true only when the collection reference changes, and only then are
                // the items hooked.
                if (Set(() => ConstraintInfo, ref _constraintInfo, value))
                    HookPropertyChanged(ConstraintInfo);
            }
        }



        public bool HasExported { get; set; }
        #endregion

        #region Commands
        private System.Windows.Input.ICommand _exportCommand;
        public System.Windows.Input.ICommand ExportCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                return _exportCommand ?? (_exportCommand = new RelayCommand(Export));
            }
        }
        #endregion

        /// <summary>
        /// All is true on an empty collection, so having no rows counts as valid.
        /// </summary>
        public override bool IsValid => ConstraintInfo.All(con => con.IsValid);

        public void Export()
        {
            // Any free-text value that fails its pattern clears this flag, and it stays cleared
            // for all later rows.
            bool regexValid = true;
            foreach (var constraint in ConstraintInfo)
            {
                if (constraint == null)
                {
                    continue;
                }
                List<Summary> summaries = new List<Summary>();
                // Grouped rows target their own summaries. Unlinked rows target all summaries for
                // TPP and otherwise keep the empty list, so nothing is written for them.
                if (constraint.LinkedSummaries != null)
                {
                    summaries = constraint.LinkedSummaries.ToList();
                }
                else if (_dto.Provider.name.ToLower() == "tpp")
                {
                    summaries = Summaries;
                }
                foreach (var summary in summaries)
                {
                    object value = null;
                    if (constraint != null)
                    {
                        // Built from the row's Validation for every summary and every field type.
                        // Only the default branch uses it.
                        var regexV = new Regex(constraint.Validation);
                                switch (constraint.PreviewType)
                                {
                                    case PreviewFieldType.DateTimePicker:
                                        // The stored DateTime is turned into text using the row's
                                        // Format.
                                        value = constraint.Value == null ? null : ((DateTime)constraint.Value).ToString(constraint.Format);
                                        break;
                                    case PreviewFieldType.CheckBox:

                                        bool val;

                                        // A value whose text parses as "true" or "false" is stored
                                        // as a bool. Any other value is stored unchanged.
                                        if (constraint.Value != null && bool.TryParse(constraint.Value.ToString(), out val))
                                            value = val;
                                        else value = constraint.Value;
                                        break;
                                    case PreviewFieldType.ComboBox:
                                        // Stores the selected item's Value string rather than the
                                        // item itself.
                                        value = constraint.Value == null ? null : ((ListItemViewModel)constraint.Value).Value;
                                        break;
                                    default:
                                        // Only the default field type is pattern-checked. The
                                        // check runs only when the row has at least one target
                                        // summary.
                                        if (constraint.Value != null && !regexV.IsMatch(constraint.Value.ToString()))
                                        {
                                        regexValid = false;
                                        }
                                        value = constraint.Value == null ? null : constraint.Value.ToString();
                                        break;
                                }

                        // The indexer adds or overwrites the entry. An empty row stores null here,
                        // which then blocks export in the check below.
                        summary.AdditionalData[constraint.AdditionalItem] = value;
                    }
                }
            }

            // Export needs all three: patterns matched, every row valid, and no null among any
            // summary's additional values.
            var canExport = regexValid && IsValid && Summaries.All(a => a.AdditionalData.All(s => s.Value != null));
            // The result is published so the view can show whether the data was accepted.
            IsValid = canExport;
            RaisePropertyChanged(() => IsValid);
            if (canExport)
            {
                // Manual uploads are sent as CSV, others as a web request. The date comes from the
                // payment operations' process date.
                var response = _pdxService.ExportOperations.ExportV2(CommandOperation.Execute, new ExportDTO { Provider = _dto.Provider.name, DriveFolder = _connection.DriveFolder, AccessToken = _connection.AccessToken, DataSetId = _connection.DatasetID, Preview = false, 
                    RequestType = _manualUpload ? ImportExportRequestType.Csv : ImportExportRequestType.Web, Date = _aeService.PaymentOperations.GetProcessDate().Data.Value}, _dto);
                // Only on success is HasExported set and the view asked to close. On failure it
                // stays open with the entered values.
                if (response.Validation.Succeeded)
                {
                    HasExported = true;
                    OnRequestClose();
                }
                else
                {
                    // Shows the description of the last validation entry returned by the service.
                    _dialogService.ShowMessage(View, new Druid.MVVM.WPF.Services.MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), $"There was a problem submitting your data to the service {response.Validation.Last().Description}", System.Windows.MessageBoxButton.OK));
                }
            }
            else
            {
                // Nothing is sent when any of the three checks failed.
                _dialogService.ShowMessage(View, new Druid.MVVM.WPF.Services.MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, "Error", "TODO: remove: not all information or incorrect information entered", System.Windows.MessageBoxButton.OK));
            }
        }
    }
}
