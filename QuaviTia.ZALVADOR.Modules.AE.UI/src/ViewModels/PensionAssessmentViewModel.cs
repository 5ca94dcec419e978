/*
 * Shows the employees to assess and runs the auto-enrolment assessment over them through the
 * service. The references stored by Initialise<A> must be in place before LoadEmployees runs,
 * because a non-empty list narrows the load to those employees. Selection lives on each wrapper's
 * IsSelected, and SelectedItems rebuilds a list from those flags on every read. Assess sends the
 * selected references, or every reference shown, to the service, reports the outcome in the footer
 * and reloads. Swap and Clear change every flag while selection notifications are suspended, then
 * raise one SelectedItems change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using AE.UI.Helpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Interfaces;
using Common.UI.Reporting;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight.Command;
using lanbeLix;
using SDK.API.Interfaces;

namespace AE.UI.ViewModels
{
    /// <summary>
    /// The pension assessment grid: the employees (all, or those the payroll program passed) with
    /// their auto-enrolment type and status. Assessing runs the assessment over the selected
    /// employees, or over everyone when none is selected, and shows the employees again as the
    /// assessment left them.
    /// </summary>
    public class PensionAssessmentViewModel : PageHeaderViewModelBase, ISelectedItemsViewModel
    {
        /// <summary>
        /// {0} is the count and {1} the plural suffix, so 1 gives "1 employee" and 3 gives "3
        /// employees".
        /// </summary>
        private const string ASSESSMENT_CONTEXT1_FORMAT = "{0} employee{1}";

        /// <summary>
        /// Starts empty, so Context1, SelectedItems and the commands can read it before the first
        /// load.
        /// </summary>
        private ObservableCollection<EmployeeWrapper> _allItems = new ObservableCollection<EmployeeWrapper>();
        /// <summary>
        /// Null or empty means every employee is loaded.
        /// </summary>
        private List<int> _employeeReferences;
        /// <summary>
        /// While true, OnSelectedItemsChanged raises nothing, so a bulk change gives a single
        /// notification.
        /// </summary>
        private bool _selectionEventsSuspended;

        public PensionAssessmentViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService, IReportHelperService reportHelperService)
            : base(ns, aeService, dialogService, reportHelperService)
        {
            // The command can run only while no assessment is in progress.
            AssessCommand = new RelayCommand(Assess, () => !IsBusy);
            SwapCommand = new RelayCommand(SwapSelections);
            ClearCommand = new RelayCommand(ClearSelections);
            CloseCommand = new RelayCommand(() => OnRequestClose());
        }

        public ICommand AssessCommand { get; }

        public ICommand SwapCommand { get; }

        public ICommand ClearCommand { get; }

        public ICommand CloseCommand { get; }

        public override string Title => PensionAssessmentMessages.Title;

        public override string PagePrompt => PensionAssessmentMessages.PagePrompt;

        public override WebPage HelpId => WebPage.PensionCentreV20_Assess;

        public override string Context1
        {
            get
            {
                var count = _allItems.Count;
                // Before initialisation this shows "loading..."; afterwards an empty grid shows "0
                // employees".
                return IsInitialised ? string.Format(ASSESSMENT_CONTEXT1_FORMAT, count, count == 1 ? string.Empty : "s") : "loading...";
            }
        }

        /// <summary>The employees shown.</summary>
        public ObservableCollection<EmployeeWrapper> AllItems
        {
            get => _allItems;
            private set
            {
                _allItems = value;
                // Context1 depends on the item count and SelectedItems on the items, so both are
                // raised whenever the collection is replaced.
                RaisePropertyChanged(() => AllItems);
                RaisePropertyChanged(() => Context1);
                OnSelectedItemsChanged();
            }
        }

        IEnumerable ISelectedItemsViewModel.AllItems => AllItems;

        /// <summary>
        /// ToList takes a snapshot, so the result stays fixed when flags change later.
        /// </summary>
        public IEnumerable<EmployeeWrapper> SelectedItems => _allItems.Where(e => e.IsSelected).ToList();

        IEnumerable ISelectedItemsViewModel.SelectedItems => SelectedItems;

        public bool SelectionEventsSuspended
        {
            get => _selectionEventsSuspended;
            set => Set(() => SelectionEventsSuspended, ref _selectionEventsSuspended, value);
        }

        /// <summary>
        /// The arguments, when given, are the references of the employees to show (those the
        /// payroll program had selected).
        /// </summary>
        public override void Initialise<A>(IView view, A args)
        {
            // Any argument that is not a List<int> gives null here, and every employee is then
            // shown.
            _employeeReferences = args as List<int>;
            base.Initialise(view, args);
        }

        public override void Initialise(IView view)
        {
            LoadEmployees();
            base.Initialise(view);
            RaisePropertyChanged(() => Context1);
        }

        /// <summary>Reads the employees from the service and shows them, keeping nobody selected.</summary>
        public void LoadEmployees()
        {
            // An empty reference list also falls back to all employees.
            var result = _employeeReferences != null && _employeeReferences.Any()
                ? _aeService.EmployeeOperations.GetEmployees(_employeeReferences.ToArray())
                : _aeService.EmployeeOperations.GetAllEmployees();

            // Validation messages are joined one per line in the footer, and any data returned is
            // still shown.
            if (!result.Validation.Succeeded)
            {
                AddFooterMessage(MessageTypeEnum.Error, string.Join(Environment.NewLine, result.Validation.Select(v => v.Description)));
            }

            // Null data gives an empty grid; fresh wrappers are created, so earlier selections are
            // not carried over.
            AllItems = new ObservableCollection<EmployeeWrapper>(
                (result.Data ?? new List<EmployeeDTO>()).Select(dto => new EmployeeWrapper(dto, _aeService)));
        }

        /// <summary>
        /// Assesses the selected employees (everyone when none is selected) and shows them as the
        /// assessment left them; a failure is shown in the footer.
        /// </summary>
        public void Assess()
        {
            IsBusy = true;
            try
            {
                // No selection means every employee shown is assessed, the same rule that
                // ReportItems uses.
                var references = SelectedItems.Select(e => e.Reference).ToArray();
                if (!references.Any())
                {
                    references = _allItems.Select(e => e.Reference).ToArray();
                }

                var result = _aeService.AssessmentOperations.AssessEmployee(CommandOperation.Execute, references);
                if (result.Validation.Succeeded)
                {
                    // A null result or null Modified list counts as 0; for 3 references with 1
                    // modified the footer reads "3 employees assessed, 1 changed."
                    var modified = result.Data?.Modified?.Count ?? 0;
                    AddFooterMessage(MessageTypeEnum.Information, string.Format("{0} employee{1} assessed, {2} changed.", references.Length, references.Length == 1 ? string.Empty : "s", modified));
                }
                else
                {
                    AddFooterMessage(MessageTypeEnum.Error, string.Join(Environment.NewLine, result.Validation.Select(v => v.Description)));
                }

                // The grid is reloaded after both success and failure, so it shows what the
                // service now holds.
                LoadEmployees();
            }
            finally
            {
                // Clearing the flag in finally re-enables AssessCommand even when the service
                // throws.
                IsBusy = false;
            }
        }

        protected override void DoPrint()
        {
            DoPrint("assessment.report", ReportItems);
        }

        protected override void DoEmail()
        {
            DoEmail("assessment.report", ReportItems);
        }

        protected override void DoExport()
        {
            DoExport("assessment.report", ReportItems);
        }

        /// <summary>The selected employees, or everyone shown when none is selected.</summary>
        private IEnumerable<EmployeeWrapper> ReportItems => SelectedItems.Any() ? SelectedItems : _allItems;

        private void SwapSelections()
        {
            // The suspension holds for the whole loop, so one SelectedItems notification follows
            // instead of one per employee.
            SelectionEventsSuspended = true;
            foreach (var employee in _allItems)
            {
                employee.IsSelected = !employee.IsSelected;
            }
            SelectionEventsSuspended = false;
            OnSelectedItemsChanged();
        }

        private void ClearSelections()
        {
            // Same pattern as SwapSelections: suspend, change every flag, resume, then notify
            // once.
            SelectionEventsSuspended = true;
            foreach (var employee in _allItems)
            {
                employee.IsSelected = false;
            }
            SelectionEventsSuspended = false;
            OnSelectedItemsChanged();
        }

        private void OnSelectedItemsChanged()
        {
            // Skipped while a bulk selection change is in progress; the method that suspended
            // notifications calls this again when it is done.
            if (!SelectionEventsSuspended)
            {
                RaisePropertyChanged(() => SelectedItems);
            }
        }
    }
}
