#region Resharper
// ReSharper disable PossibleMultipleEnumeration
#endregion
namespace AE.HillValley.ViewModels.OrganiseData
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using SDK.API.Interfaces.Enumerations;
    using Common.UI.Helpers;
    using Common.UI.Services;
    using Common.UI.Workflow.Resources;
    using Druid.MVVM.WPF;
    using Druid.MVVM.WPF.Helpers;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using Wrappers;
    using AECommon.Wrappers;
    using Common;
    using Autoenrolment.AppServices.Interfaces.DTOs;
    using Druid.MVVM.WPF.Services;
    using GalaSoft.MvvmLight.Command;
    using SDK.API.Interfaces;

    public abstract class OrganiseDataStepViewModelBase<TCollection> : HillValleyGridViewModel<TCollection, HillValleyEmployeeWrapper, HillValleyEmployeeDTO, AEStatusFilterEnum>, IOrganiseDataEmployeeWrapperProvider 
        where TCollection : Collection<HillValleyEmployeeWrapper>
    {
        private OrganiseDataStepArguments _args;
        private ICommand _statusFooterCommand;
        private readonly Dictionary<OrganiseDataEnum, AECommon.Helpers.SelectableEnumInfoList<AutoEnrolmentStatus>> _batchAeStatusLists = new Dictionary<OrganiseDataEnum, AECommon.Helpers.SelectableEnumInfoList<AutoEnrolmentStatus>>();
        private IEnumerable<UserControls.IConnectedListItem> _connectedListItems;
        private int? _helpId;

        protected OrganiseDataStepViewModelBase(INavigationService ns, IDialogService ds, bool singleSelectionMode = false)
            : base(ns, ds, singleSelectionMode)
        {
            // Data is reloaded on the first initialise. After that it is kept until Clear sets
            // this back to true.
            ResetDataOnInitialise = true;
        }

        /// <summary>
        /// Initialises the view.
        /// </summary>
        /// <typeparam name="A"></typeparam>
        /// <param name="view">The view.</param>
        /// <param name="args">The view model arguments.</param>
        public override void Initialise<A>(IView view, A args)
        {
            // The cast gives null for any other argument type. StepName allows for that, but Step
            // and BatchAeStatusList would then throw.
            _args = args as OrganiseDataStepArguments;

            base.Initialise(view, args);

            // Later initialisations, such as revisiting the step in a child workflow, keep the
            // loaded employees and any edits made to them.
            ResetDataOnInitialise = false;
        }        

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        public void Deactivate()
        {
            UnHookPropertyChanged(AllItems);
        }

        /// <summary>
        /// Gets the string resource id.
        /// </summary>
        /// <value>
        /// The string resource id.
        /// </value>
        protected override string StringResourceId
        {
            get { return "ApplyAutomaticEnrolment"; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is loading.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is loading; otherwise, <c>false</c>.
        /// </value>
        public bool IsLoading => DataLoader != null && DataLoader.IsLoading;

        /// <summary>
        /// Gets the name of the step.
        /// </summary>
        /// <value>
        /// The name of the step.
        /// </value>
        public string StepName => _args == null ? "Unknown step" : _args.Step.ToString();

        /// <summary>
        /// Gets the step.
        /// </summary>
        /// <value>
        /// The step.
        /// </value>
        public OrganiseDataEnum Step => _args.Step;

        /// <summary>
        /// Initialises the data load function.
        /// </summary>
        /// <returns></returns>
        protected override Func<DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            // There is no real load here: the employees handed over in the arguments are wrapped
            // as the result. If there are no arguments the data is null, and the loaded action
            // turns that into an empty list.
            return () => new DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>(null, _args?.Employees);
        }

        /// <summary>
        /// Initialises the data loaded action.
        /// </summary>
        /// <returns></returns>
        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<HillValleyEmployeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                // A missing result or missing data gives an empty collection, so AllItems is never
                // left null after a load.
                AllItems = r.Result != null && r.Result.Data != null ? new ObservableCollection<HillValleyEmployeeWrapper>(r.Result.Data) : new ObservableCollection<HillValleyEmployeeWrapper>();
                // Selection is cleared so that selections from an earlier step do not carry into
                // batch actions here.
                AllItems.ToList().ForEach(e => e.IsSelected = false);

                RaisePropertyChanged(() => IsLoading);
            };
        }

        /// <summary>
        /// Gets the search terms.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetSearchTerms()
        {
            var terms = new[]
                        {
                            GetTypePropertyName((HillValleyEmployeeWrapper x) => x.FullName),
                            GetTypePropertyName((HillValleyEmployeeWrapper x) => x.Reference),
                            GetTypePropertyName((HillValleyEmployeeWrapper x) => x.NINumber)
                        };

            return terms;
        }

        /// <summary>
        /// Filters the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="tag">The popup selection.</param>
        /// <returns></returns>
        protected override Func<IEnumerable<HillValleyEmployeeWrapper>, IEnumerable<HillValleyEmployeeWrapper>> Filter(AEStatusFilterEnum filter, object tag = null)
        {
            switch (filter)
            {
                case AEStatusFilterEnum.All:
                    return items => items;
                case AEStatusFilterEnum.Incomplete:
                    // Employees still at None count as incomplete. Any other status counts as
                    // complete.
                    return items => items.Where(e => e.AEStatus == AutoEnrolmentStatus.None);
                case AEStatusFilterEnum.Complete:
                    return items => items.Where(e => e.AEStatus != AutoEnrolmentStatus.None);
                default:
                    return items => items;
            }
        }

        /// <summary>
        /// Gets the items for next step.
        /// </summary>
        /// <value>
        /// The items for next step.
        /// </value>
        public virtual IEnumerable<HillValleyEmployeeWrapper> ItemsForNextStep
        {
            get { return AllItems; }
        }

        /// <summary>
        /// Confirms the cancel if dirty.
        /// </summary>
        /// <param name="onConfirmedAction">The on confirmed action.</param>
        protected override void ConfirmCancelIfDirty(Action<bool> onConfirmedAction)
        {
            // Cancelling never asks for confirmation here, even when there are changes.
            onConfirmedAction.Invoke(true);
        }

        /// <summary>
        /// Called when the view is closed.
        /// </summary>
        public override void OnClosed()
        {
            // Do nothing here as if we are using this screen as a child workflow it will be
            // Navigating between steps removing and re-adding constituent views and we only
            // care about unloading it once we clear the context as the workflow will then close.
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // The base close logic runs only here, when the workflow context is cleared, not when
            // the view is closed.
            base.OnClosed();

            ResetDataOnInitialise = true;
        }

        /// <summary>
        /// Gets a value indicating whether [no content to show].
        /// </summary>
        /// <value>
        /// <c>true</c> if [no content to show]; otherwise, <c>false</c>.
        /// </value>
        public override bool NoContentToShow => (FilteredItems == null || !FilteredItems.Any()) && !IsLoading;

        /// <summary>
        /// Gets the items for this step.
        /// </summary>
        /// <returns></returns>
        protected IEnumerable<HillValleyEmployeeWrapper> GetItemsForThisStep()
        {
            if (AllItems == null)
            {
                return null;
            }

            // The All filter returns the items unchanged. Subclasses that override Filter can
            // narrow this step's items.
            var newItems = Filter(AEStatusFilterEnum.All).Invoke(AllItems);
            return newItems;
        }

        /// <summary>
        /// Processes the action without triggering the Property Changed for the wrappers.
        /// </summary>
        /// <param name="action">The action.</param>
        protected virtual void ProcessWithoutValidation(Action action)
        {
            // Validation is switched off and property-changed handlers are unhooked while the
            // action runs, so a batch edit of many employees does not validate and notify once per
            // change. Both are restored afterwards, and validation runs once for the whole batch.
            UnHookPropertyChanged(AllItems);
            var prevState = IsValidationEnabled;

            // Validation is turned back on only if it was on before, so calling this while
            // validation is already off leaves it off.
            if (prevState)
            {
                DisableAllValidation(true);
            }

            action.Invoke();

            if (prevState)
            {
                EnableAllValidation(true);
            }

            HookPropertyChanged(AllItems);
            // The status counts are read from the connected list items, so they are refreshed once
            // after the batch instead of on every employee change.
            RaisePropertyChanged(() => ConnectedListItems);
        }

        /// <summary>
        /// Enables all validation.
        /// </summary>
        /// <param name="validateNow">if set to <c>true</c> [validate now].</param>
        public virtual void EnableAllValidation(bool validateNow = false)
        {
            IEnumerable<HillValleyEmployeeWrapper> newItems = GetItemsForThisStep();

            if (newItems != null)
            {
                // Each employee is enabled without validating at once; validateNow is honoured
                // only by the base call.
                newItems.ToList().ForEach(i => i.EnableValidation(false));
            }

            base.EnableValidation(validateNow);
        }

        /// <summary>
        /// Disables all validation.
        /// </summary>
        /// <param name="clearErrors">if set to <c>true</c> [clear errors].</param>
        public virtual void DisableAllValidation(bool clearErrors = false)
        {
            IEnumerable<HillValleyEmployeeWrapper> newItems = GetItemsForThisStep();

            if (newItems != null)
            {
                newItems.ToList().ForEach(i => i.DisableValidation(clearErrors));
            }

            base.DisableValidation(clearErrors);
        }

        /// <summary>
        /// Validates the specified force.
        /// </summary>
        /// <param name="force">if set to <c>true</c> [force].</param>
        /// <returns></returns>
        public override bool Validate(bool force = false)
        {
            var result = true;

            // Validation is skipped while a validation is already running, or while validation is
            // disabled and force is false. In those cases the result is true.
            if (!IsValidating && (IsValidationEnabled || force))
            {
                var newItems = GetItemsForThisStep();

                // An empty or missing employee list counts as valid.
                if (newItems != null && newItems.Any())
                {
                    // Handlers are unhooked while each employee validates, so the changes made by
                    // validating do not feed back into this view model.
                    UnHookPropertyChanged(newItems);
                    newItems.ToList().ForEach(i => i.Validate(force));
                    result = newItems.All(i => i.IsValid);
                    HookPropertyChanged(newItems);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets or sets the current batch selection.
        /// </summary>
        /// <value>
        /// The current batch selection.
        /// </value>
        public virtual AutoEnrolmentStatus CurrentBatchSelection { get; set; }

        /// <summary>
        /// Gets the batch ae status list.
        /// </summary>
        /// <value>
        /// The batch ae status list.
        /// </value>
        public AECommon.Helpers.SelectableEnumInfoList<AutoEnrolmentStatus> BatchAeStatusList
        {
            get
            {
                AECommon.Helpers.SelectableEnumInfoList<AutoEnrolmentStatus> selectableEnumInfoList;

                // Each step keeps its own cached status list, so the choices offered depend on
                // _args.Step. This throws if the view model has not been initialised with
                // OrganiseDataStepArguments.
                if (_batchAeStatusLists.ContainsKey(_args.Step))
                {
                    selectableEnumInfoList = _batchAeStatusLists[_args.Step];
                }
                else
                {
                    // Picking an entry in the list writes it into CurrentBatchSelection through
                    // the callback passed here.
                    selectableEnumInfoList = new AECommon.Helpers.SelectableEnumInfoList<AutoEnrolmentStatus>(s => CurrentBatchSelection = s, HillValleyEmployeeWrapper.GetStatusToInclude(_args.Step));
                    _batchAeStatusLists.Add(_args.Step, selectableEnumInfoList);
                }

                return selectableEnumInfoList;
            }
        }

        /// <summary>
        /// Gets the status footer command.
        /// </summary>
        /// <value>
        /// The status footer command.
        /// </value>
        public ICommand StatusFooterCommand => _statusFooterCommand ?? (_statusFooterCommand = InitialiseSetBatchStatusCommand());

        /// <summary>
        /// Initialises the set batch status command.
        /// </summary>
        /// <returns></returns>
        protected virtual ICommand InitialiseSetBatchStatusCommand()
        {
            return new RelayCommand<EnumInfo<AutoEnrolmentStatus>>(s =>
                                                                   {
                                                                       // The new status applies only to the employees
                                                                       // selected at the moment of the command.
                                                                       ProcessWithoutValidation(() => SelectedItems.ToList().ForEach(i => i.AEStatus = s.Value));
                                                                   });
        }

        /// <summary>
        /// Gets the connected list items.
        /// </summary>
        /// <value>
        /// The connected list items.
        /// </value>
        public IEnumerable<UserControls.IConnectedListItem> ConnectedListItems
        {
            get
            {
                // The item list is built only once per instance, but counts are recalculated on
                // every read because they depend on the current FilteredItems.
                if (_connectedListItems == null)
                {
                    // The previously-opted-out step and the how-did-they-join step show their own
                    // status enums, with NotSet left out. Every other step shows auto-enrolment
                    // statuses.
                    if (Step == OrganiseDataEnum.EmployeesNotInAPension)
                    {
                        _connectedListItems = EnumHelper.GetEnumInfo<NotEnrolledStatusEnum>().Where(s => s.Value != NotEnrolledStatusEnum.None)
                                                        .Select(s => new UserControls.ConnectedListObject { Status = s.Value, Name = s.Description, Description = EnumDescriptionHelper.GetDescription(typeof(NotEnrolledStatusEnum), s.Value) });
                    }
                    else if (Step == OrganiseDataEnum.HowDidTheyJoin)
                    {
                        _connectedListItems = EnumHelper.GetEnumInfo<HowJoinedSchemeStatusEnum>().Where(s => s.Value != HowJoinedSchemeStatusEnum.None)
                                                        .Select(s => new UserControls.ConnectedListObject { Status = s.Value, Name = s.Description, Description = EnumDescriptionHelper.GetDescription(typeof(HowJoinedSchemeStatusEnum), s.Value) });
                    }
                    else
                    {
                        _connectedListItems = BatchAeStatusList.Select(s => new UserControls.ConnectedListObject { Status = s.Value.Value, Name = CommonResourceHelper.GetNewEnumName<AutoEnrolmentStatus>(s.Value.Value), Description = EnumDescriptionHelper.GetDescription(typeof(AutoEnrolmentStatus), s.Value.Value) });
                    }

                    // The list is interspersed with "or" operators and the first item is skipped.
                    // Skip(1) suggests Intersperse puts an operator before each item, so dropping
                    // the first one gives "A or B or C".
                    _connectedListItems = _connectedListItems.Intersperse(new UserControls.ConnectedListOperator { Name = "or" }).Skip(1);
                }

                // The items are materialised with ToList, so the counts set below stay on the same
                // objects that get returned. The cached sequence is lazy, and enumerating it again
                // would create fresh objects without counts.
                var returnResult = _connectedListItems.ToList();
                UpdateConnectedListCounts(returnResult);

                return returnResult;
            }
        }

        /// <summary>
        /// Updates the connected list counts.
        /// </summary>
        /// <param name="connectedListItems">The connected list items.</param>
        private void UpdateConnectedListCounts(IEnumerable<UserControls.IConnectedListItem> connectedListItems)
        {
            foreach (var item in connectedListItems)
            {
                var connectedListObject = item as UserControls.ConnectedListObject;

                if (connectedListObject == null)
                {
                    continue;
                }

                // Status is matched by its runtime type. A Status of any other type is left with
                // its existing Count.
                if (connectedListObject.Status.GetType() == typeof(AutoEnrolmentStatus))
                {
                    connectedListObject.Count = GetStatusCount((AutoEnrolmentStatus)connectedListObject.Status);
                }
                else if (connectedListObject.Status.GetType() == typeof(NotEnrolledStatusEnum))
                {
                    connectedListObject.Count = GetStatusCount((NotEnrolledStatusEnum)connectedListObject.Status);
                }
                else if(connectedListObject.Status.GetType() == typeof(HowJoinedSchemeStatusEnum))
                {
                    connectedListObject.Count = GetStatusCount((HowJoinedSchemeStatusEnum)connectedListObject.Status);
                }
            }
        }

        /// <summary>
        /// Gets the status count.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        private int GetStatusCount<T>(T status)
            where T : struct
        {
            int count = 0;
            if (typeof(T) == typeof(NotEnrolledStatusEnum))
            {
                var statusToCount = (NotEnrolledStatusEnum)Convert.ChangeType(status, typeof(NotEnrolledStatusEnum));
                // Counts come from FilteredItems rather than AllItems, so they follow the current
                // search and filter.
                count = FilteredItems.Count(e => e.NotEnrolledStatus == statusToCount);
            }
            else if (typeof(T) == typeof(AutoEnrolmentStatus))
            {
                var statusToCount = (AutoEnrolmentStatus)Convert.ChangeType(status, typeof(AutoEnrolmentStatus));
                count = FilteredItems.Count(e => e.AEStatus == statusToCount);
            }
            else if (typeof(T) == typeof(HowJoinedSchemeStatusEnum))
            {
                var statusToCount = (HowJoinedSchemeStatusEnum)Convert.ChangeType(status, typeof(HowJoinedSchemeStatusEnum));
                // An employee can hold several qualifying schemes, so this count is the number of
                // schemes with the status, not the number of employees. For example, one employee
                // with two matching schemes adds 2.
                count = FilteredItems.Sum(e => e.EmployeeQualifyingSchemeWrappers.Count(p => p.HowJoinedStatus == statusToCount));
            }

            return count;
        }


        /// <summary>
        /// Gets a value indicating whether this instance has changes.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has changes; otherwise, <c>false</c>.
        /// </value>
        public virtual bool HasChanges => AllItems != null && AllItems.Any(i => i.HasChanged);

        /// <summary>
        /// Gets or sets the help id.
        /// </summary>
        /// <value>
        /// The help id.
        /// </value>
        public int HelpId
        {
            // This throws if HelpId is read before it has been set.
            get { return _helpId.Value; }
            set { Set<int?>("HelpId", ref _helpId, value, false); }
        }
    }
}
