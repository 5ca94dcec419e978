/*
 * Drives a data-organising step in which each employee wrapper holds a set of qualifying pension
 * scheme wrappers, and most work is done on those per-scheme wrappers rather than on the
 * employees. Loaded data replaces AllItems and clears every scheme selection. Filter and
 * SearchItems narrow the employee list. Selection counts, select-all checks and the batch status
 * command all count or change individual schemes. OnClosed saves changed schemes and sets a flag
 * that HasChanges reads, so HasChanges reflects those saves only after OnClosed has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using AE.HillValley.Wrappers;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using GalaSoft.MvvmLight.Command;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.ViewModel;
using UK.Payroll.Common.Theme;
using AECommon.Wrappers;
using AE.HillValley.UserControls;
using AECommon.Helpers;
using AE.HillValley.Filters;

namespace AE.HillValley.ViewModels.OrganiseData
{
    /// <summary>
    /// How Did They Join View Model
    /// </summary>
    /// <seealso cref="AE.HillValley.ViewModels.OrganiseData.OrganiseDataStepViewModelBase{HowDidTheyJoinCollection}" />
    public class HowDidTheyJoinViewModel : OrganiseDataStepViewModelBase<HowDidTheyJoinCollection>
    {
        /// <summary>
        /// Application service passed in by the constructor and kept for the life of the view
        /// model.
        /// </summary>
        private readonly IAppServiceAE _aeService;
        /// <summary>
        /// Cache for PensionPropertiesToSearch, filled on first read.
        /// </summary>
        private string[] _pensionPropertiesToSearch;
        /// <summary>
        /// Set by OnClosed when any employee had a changed scheme wrapper, and read by HasChanges.
        /// </summary>
        private bool _employeeQualifyingWrappersChanged;
        /// <summary>
        /// Cache for BatchStatusList, created on first read.
        /// </summary>
        private SelectableEnumInfoList<HowJoinedSchemeStatusEnum> _batchStatusList;

        /// <summary>
        /// Initializes a new instance of the <see cref="HowDidTheyJoinViewModel" /> class.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="ds">The ds.</param>
        /// <param name="aeService">The ae service.</param>
        public HowDidTheyJoinViewModel(INavigationService ns, IDialogService ds, IAppServiceAE aeService)
            : base(ns, ds, false)
        {
            // HelpId is read from a resource entry keyed by this step's help topic name.
            _aeService = aeService;
            HelpId = ResourceHelper.GetInt32("WebHelp.AutoEnrolment.Startup.HowDidTheyJoin");
        }

        /// <summary>
        /// Filters the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
        {
            // Every named filter drops employees whose scheme wrapper collection is null or empty.
            // For an employee with two schemes, one with status None and one set, Incomplete
            // includes the employee and Complete excludes it. Any other filter value returns the
            // list unchanged.
            switch (filter)
            {
                case AEStatusFilterEnum.All:
                    return l => l.Where(e => e.EmployeeQualifyingSchemeWrappers != null && e.EmployeeQualifyingSchemeWrappers.Any());

                case AEStatusFilterEnum.Incomplete:
                    return l => l.Where(e => e.EmployeeQualifyingSchemeWrappers != null && e.EmployeeQualifyingSchemeWrappers.Any() && e.EmployeeQualifyingSchemeWrappers.Any(p => p.HowJoinedStatus == HowJoinedSchemeStatusEnum.None));
                case AEStatusFilterEnum.Complete:
                    return l => l.Where(e => e.EmployeeQualifyingSchemeWrappers != null && e.EmployeeQualifyingSchemeWrappers.Any() && e.EmployeeQualifyingSchemeWrappers.All(p => p.HowJoinedStatus != HowJoinedSchemeStatusEnum.None));
                default:
                    return l => l;
            }
        }

        /// <summary>
        /// Initialises the data loaded action.
        /// </summary>
        /// <returns></returns>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                // A null result or null data gives an empty collection rather than a null
                // AllItems.
                AllItems = r.Result != null && r.Result.Data != null
                                    ? new System.Collections.ObjectModel.ObservableCollection<HillValleyEmployeeWrapper>(r.Result.Data)
                                    : new System.Collections.ObjectModel.ObservableCollection<HillValleyEmployeeWrapper>();

                // Every scheme wrapper starts unselected after a load, whatever state the loaded
                // objects carried.
                AllItems.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.ToList().ForEach(w => w.IsSelected = false));
            };
        }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetSearchTerms()
        {
            // Employee-level search uses only the full name and reference property names.
            return new string[]
            {
                GetTypePropertyName((HillValleyEmployeeWrapper x) => x.FullName) ,
                GetTypePropertyName((HillValleyEmployeeWrapper x) => x.Reference)
            };
        }

        /// <summary>
        /// Search the item list
        /// </summary>
        /// <param name="list">The list to filter</param>
        /// <param name="searchTerm">Search term</param>
        /// <returns>
        /// filterd list
        /// </returns>
        protected override IEnumerable<HillValleyEmployeeWrapper> SearchItems(IEnumerable<HillValleyEmployeeWrapper> list, string searchTerm)
        {
            var filteredList = list;
            // An empty search term or a null list returns the input unchanged.
            if (!string.IsNullOrEmpty(searchTerm) && list != null)
            {
                var empPropsToSearch = PropertiesToSearch;
                var pensionPropsToSearch = this.PensionPropertiesToSearch;

                if (empPropsToSearch == null && pensionPropsToSearch == null)
                {
                    // Without property lists, an employee matches when its own terms or any scheme
                    // wrapper's terms contain the search term.
                    filteredList = list.Where(
                        p => p.ContainsTerm(searchTerm) ||
                        p.EmployeeQualifyingSchemeWrappers.Any(qp => qp.ContainsTerm(searchTerm)));
                }
                else
                {
                    // With property lists, employee properties and scheme properties are each
                    // checked against their own name list, and a match in either keeps the
                    // employee.
                    filteredList = list.Where(p => p.ContainsTerm(searchTerm, PropertiesToSearch) ||
                        p.EmployeeQualifyingSchemeWrappers.Any(qp => qp.ContainsTerm(searchTerm, PensionPropertiesToSearch)));
                }
            }

            return filteredList;
        }

        private string[] PensionPropertiesToSearch
        {
            get
            {
                // Built once from five EmployeePensionWrapper property names and then reused, so
                // this getter does not return null.
                return _pensionPropertiesToSearch ?? (_pensionPropertiesToSearch = new string[]
                {
                    GetOtherTypePropertyName(((EmployeePensionWrapper x) => x.Reference)),
                    GetOtherTypePropertyName(((EmployeePensionWrapper x) => x.JoinedScheme)),
                    GetOtherTypePropertyName(((EmployeePensionWrapper x) => x.AeStatusDescription)),
                    GetOtherTypePropertyName(((EmployeePensionWrapper x) => x.ActiveMembershipAchieved)),
                    GetOtherTypePropertyName(((EmployeePensionWrapper x) => x.SchemeDescription))
                });
            }
        }

        /// <summary>
        /// When implemented in derived classes, provides custom logic to execute when the value of a property changes.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="propertyName">The name of the property whose value has changed.</param>
        protected override void ItemPropertyChanged(HillValleyEmployeeWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // Property changes raised by items are relayed as view-model notifications: a status
            // change refreshes ConnectedListItems and a validity change refreshes IsValid.
            switch (propertyName)
            {
                case "HowJoinedStatus":
                    RaisePropertyChanged(() => ConnectedListItems);
                    break;

                case "IsValid":
                    RaisePropertyChanged(() => IsValid);
                    break;

                case "IsSelected":
                    // The notification is raised only when the count is exactly one and the
                    // changed item is selected.
                    if (SelectedItemCount == 1 && item.IsSelected)
                    {
                        RaisePropertyChanged("HasMultipleItemsSelected");
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks the are all selected.
        /// </summary>
        /// <returns></returns>
        protected override bool CheckAreAllSelected()
        {
            if (!base.CheckAreAllSelected())
            {
                return false;
            }

            // Totals count scheme wrappers across the filtered employees, not employees. With two
            // employees holding 2 and 1 schemes, 3 selected returns true and 2 selected returns
            // false.
            var totalEstablishments = FilteredItems == null ? 0 : FilteredItems.Sum(e => e.EmployeeQualifyingSchemeWrappers.Count());
            var totalSelected = FilteredItems == null ? 0 : FilteredItems.Sum(e => e.EmployeeQualifyingSchemeWrappers.Count(p => p.IsSelected));

            // With no schemes in view, nothing counts as all selected, even though zero equals
            // zero.
            if (totalEstablishments == 0)
            {
                return false;
            }

            return totalEstablishments == totalSelected;
        }

        /// <summary>
        /// Selects all.
        /// </summary>
        public override void SelectAll()
        {
            if (FilteredItems != null)
            {
                // Only employees in the filtered view are affected, and every scheme of each one
                // is selected.
                ProcessSelection(() =>
                    FilteredItems.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.ToList().ForEach(p => p.IsSelected = true)));

                // SelectedItemCount is set to the number of schemes, not employees: two employees
                // with 2 and 1 schemes give 3.
                SelectedItemCount =
                    FilteredItems.Sum(e => e.EmployeeQualifyingSchemeWrappers.Count);
            }
        }

        /// <summary>
        /// Clears the selections.
        /// </summary>
        public override void ClearSelections()
        {
            // The guard checks AllItems, but only schemes of employees in SelectedItems are
            // deselected.
            if (AllItems != null)
            {
                ProcessSelection(() =>
                    SelectedItems.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.ToList().ForEach(p => p.IsSelected = false)));

                // The count is reset directly instead of being recounted from the schemes.
                SelectedItemCount = 0;
            }
        }

        /// <summary>
        /// Enables the validation for all properties.
        /// </summary>
        public override void EnableAllValidation(bool validateNow = false)
        {
            // Validation is switched on for each scheme wrapper of this step's items before the
            // base class handles the employee-level part.
            var items = GetItemsForThisStep();
            if (items != null)
            {
                items.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.ToList().ForEach(p => p.EnableValidation(validateNow)));
            }

            base.EnableAllValidation(validateNow);
        }

        /// <summary>
        /// Disables the validation for all properties.
        /// </summary>
        public override void DisableAllValidation(bool clearErrors = false)
        {
            // Mirrors EnableAllValidation: scheme wrappers are handled first, then the base class.
            var items = GetItemsForThisStep();
            if (items != null)
            {
                items.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.ToList().ForEach(p => p.DisableValidation(clearErrors)));
            }

            base.DisableAllValidation(clearErrors);
        }

        /// <summary>
        /// Called when [closed].
        /// </summary>
        public override void OnClosed()
        {
            // The flag is reset first, so it reflects only this close.
            _employeeQualifyingWrappersChanged = false;

            // The All filter limits saving to employees that have at least one scheme wrapper.
            var employeeQualifyingWrappers = Filter(AEStatusFilterEnum.All).Invoke(AllItems);
            if (employeeQualifyingWrappers != null)
            {
                foreach (var wrapper in employeeQualifyingWrappers)
                {
                    if (wrapper.EmployeeQualifyingSchemeWrappers != null && wrapper.EmployeeQualifyingSchemeWrappers.Any(i => i.HasChanged))
                    {
                        _employeeQualifyingWrappersChanged = true;
                        // Once any scheme of an employee has changed, Save is called on every
                        // scheme of that employee, including unchanged ones.
                        wrapper.EmployeeQualifyingSchemeWrappers.ToList().ForEach(p => p.Save());
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether this instance has changes.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has changes; otherwise, <c>false</c>.
        /// </value>
        public override bool HasChanges
        {
            get
            {
                // Combines the view model's own change state with the flag set by the last
                // OnClosed.
                return HasChanged || _employeeQualifyingWrappersChanged;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has multiple items selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has multiple items selected; otherwise, <c>false</c>.
        /// </value>
        public override bool HasMultipleItemsSelected
        {
            get
            {
                // Counts selected schemes across filtered employees, so one employee with two
                // selected schemes already counts as multiple.
                var totalWithSelectedPensions = FilteredItems.Sum(e => e.EmployeeQualifyingSchemeWrappers.Count(p => p.IsSelected));

                return totalWithSelectedPensions > 1;
            }
        }

        #region Overrides

        /// <summary>
        /// Gets the string resource identifier.
        /// </summary>
        /// <value>
        /// The string resource identifier.
        /// </value>
        protected override string StringResourceId
        {
            // The resource identifier is the name of the HowDidTheyJoin enum member.
            get { return OrganiseDataEnum.HowDidTheyJoin.ToString(); }
        }
        #endregion

        public SelectableEnumInfoList<HowJoinedSchemeStatusEnum> BatchStatusList
        {
            get
            {
                // Created once with None passed in the third constructor argument. None is also
                // the status that the Incomplete filter treats as unset.
                return _batchStatusList ?? (_batchStatusList = new SelectableEnumInfoList<HowJoinedSchemeStatusEnum>(
                    null, null, new[] { HowJoinedSchemeStatusEnum.None }));
            }
        }

        protected override ICommand InitialiseSetBatchStatusCommand()
        {
            // The chosen status value is written to each selected scheme of each selected
            // employee. Unselected schemes of a selected employee keep their status.
            return new RelayCommand<EnumInfo<HowJoinedSchemeStatusEnum>>(
                (s) =>
                {
                    // The assignments run inside ProcessWithoutValidation, and each status change
                    // can reach ItemPropertyChanged, which refreshes ConnectedListItems.
                    ProcessWithoutValidation(() => SelectedItems.ToList().ForEach(e => e.EmployeeQualifyingSchemeWrappers.Where(p => p.IsSelected).ToList().ForEach(p => p.HowJoinedStatus = s.Value)));
                });
        }
    }
}
