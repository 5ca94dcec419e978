/*
 * Backs a screen that shows one grid of wrapped DTOs, with enum-driven filters, a free-text
 * search, item selection and report print, export and email. Subclasses supply the load function
 * and its completion callback, and Initialise starts the load through DataLoader. Assigning
 * AllItems hooks each item's PropertyChanged, clears the selection and drops the filtered cache.
 * FilteredItems is then rebuilt lazily from SelectedFilter and FreeSearchFilter. Filters,
 * SelectedFilter and FilteredItems stay null until IsInitialised is true.
 * FilterDTO<TWrapper>.Items is static, so it is shared by every view model over the same wrapper
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Common.UI.Services;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using Common.UI.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace Common.UI.ViewModel
{
	/// <summary>
	/// TFilterEnum is checked at runtime in the static constructor, because the constraint alone
	/// still admits non-enum structs.
	/// </summary>
	public abstract class SingleGridViewModel<TWrapper, TDTO, TFilterEnum> : PersistingViewModel, ISelectedItemsViewModel
		where TWrapper : SelectableWrapperBase<TDTO>
		where TDTO : class, IDTO
		where TFilterEnum : struct, IConvertible
	{
		#region constructors

		/// <summary>
		/// GetSearchTerms is a virtual call made while the base constructor runs, so an override
		/// cannot rely on fields its own constructor sets. Any exception it throws is swallowed,
		/// leaving _propertiesToSearch null, which means items are searched through the overload
		/// without property names.
		/// </summary>
		protected SingleGridViewModel(INavigationService ns, bool singleSelectionMode = false)
			: base(ns)
		{
			_dar = new DelayedActionRunner();
			_singleSelectionMode = singleSelectionMode;
			try
			{
				_propertiesToSearch = GetSearchTerms();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs once per closed generic type, so a non-enum TFilterEnum fails on first use of that
		/// type, wrapped in a TypeInitializationException.
		/// </summary>
		static SingleGridViewModel()
		{
			if (!typeof(TFilterEnum).IsEnum)
			{
				throw new ArgumentException("TFilterEnum must be an enumerated type");
			}
			if (IsInDesignModeStatic)
			{
				// initialize dispatcher to avoid attempts to start it on design surfaces
				GalaSoft.MvvmLight.Threading.DispatcherHelper.Initialize();
			}
		}

		#endregion constructors

		#region properties

		/// <summary>
		/// Returns a function that narrows the full item list to one filter's subset; CreateFilters
		/// calls it without a tag.
		/// </summary>
		protected abstract Func<IEnumerable<TWrapper>, IEnumerable<TWrapper>> Filter(TFilterEnum filter, object tag = null);

		protected virtual string[] GetSearchTerms()
		{
			return null;
		}

		protected virtual string[] PropertiesToSearch
		{
			get
			{
				return _propertiesToSearch;
			}
		}

		/// <summary>
		/// Turns a property lambda into its name, so x =&gt; x.IsSelected gives "IsSelected". A
		/// field, a method call or a value-type property boxed into an object body is not a plain
		/// property MemberExpression and throws. The property must be reflected from TWrapper or
		/// one of its base classes.
		/// </summary>
		public string GetTypePropertyName<TR>(Expression<Func<TWrapper, TR>> exp)
		{
			var type = typeof(TWrapper);
			var memberExpression = exp.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException(string.Format("Expression {0} is not a property", exp.ToString()));
			}
			var propertyInfo = memberExpression.Member as PropertyInfo;
			if (propertyInfo == null)
			{
				throw new ArgumentException(string.Format("Expression {0} is not a property", exp.ToString()));
			}
			if (type != propertyInfo.ReflectedType && !type.IsSubclassOf(propertyInfo.ReflectedType))
			{
				throw new ArgumentException(string.Format("Expression {0} does not belong to type {1}", exp.ToString(), type));
			}
			return propertyInfo.Name;
		}

		/// <summary>
		/// Same checks as GetTypePropertyName, but against any TOtherType.
		/// </summary>
		public string GetOtherTypePropertyName<TOtherType, TR>(Expression<Func<TOtherType, TR>> exp)
		{
			var type = typeof(TOtherType);
			var memberExpression = exp.Body as MemberExpression;
			if (memberExpression == null)
			{
				throw new ArgumentException(string.Format("Expression {0} is not a property", exp.ToString()));
			}
			var propertyInfo = memberExpression.Member as PropertyInfo;
			if (propertyInfo == null)
			{
				throw new ArgumentException(string.Format("Expression {0} is not a property", exp.ToString()));
			}
			if (type != propertyInfo.ReflectedType && !type.IsSubclassOf(propertyInfo.ReflectedType))
			{
				throw new ArgumentException(string.Format("Expression {0} does not belong to type {1}", exp.ToString(), type));
			}
			return propertyInfo.Name;
		}

		public ObservableCollection<TWrapper> AllItems
		{
			get
			{
				return _items;
			}
			protected set
			{
				// The old items are unhooked before the swap so replaced wrappers stop calling
				// back into this view model.
				if (value != AllItems)
				{
					UnHookPropertyChanged(AllItems);
				}
				// Set returns false when the value is unchanged, so reassigning the same
				// collection skips the reset below.
				if (Set(() => AllItems, ref _items, value))
				{
					SelectedItem = default(TWrapper);
					// This is a static slot, so the last view model over this wrapper type to
					// assign items wins.
					FilterDTO<TWrapper>.Items = value;
					_filteredItems = null;
					HookPropertyChanged(AllItems);
					// This turns false when LoadData clears the list, and that makes NoItemsToShow
					// and the report commands report nothing until data arrives.
					InitialDataLoaded = value != null;
					DataChanged();
				}
			}
		}

		public IEnumerable<TWrapper> SelectedItems
		{
			get
			{
				// Counts only items visible through the current filter and search, and updates
				// SelectedItemCount as a side effect of each read.
				var result = FilteredItems != null ? FilteredItems.Where(e => e.IsSelected) : new List<TWrapper>();
				SelectedItemCount = result.Count();
				return result;
			}
		}

		public int SelectedItemCount
		{
			get { return _selectedItemCount; }
			set
			{
				if (Set(() => SelectedItemCount, ref _selectedItemCount, value))
				{
					RaisePropertyChanged(() => HasMultipleItemsSelected);
				}
			}
		}

		/// <summary>
		/// Runs the action with item notifications detached, so bulk edits don't trigger
		/// validation, selection or title refreshes per item. It re-attaches in finally even if the
		/// action throws.
		/// </summary>
		protected void ProcessWithoutHooks(Action action)
		{
			if (action != null)
			{
				try
				{
					UnHookPropertyChanged(AllItems);
					action();
				}
				finally
				{
					HookPropertyChanged(AllItems);
				}
			}
		}

		public List<FilterDTO<TWrapper>> Filters
		{
			get
			{
				// Built once and cached. The static Items is set first so the filters see the
				// current list.
				if (_filters == null && IsInitialised)
				{
					FilterDTO<TWrapper>.Items = AllItems;
					var filters = new List<FilterDTO<TWrapper>>();
					CreateFilters(filters);
					_filters = filters;
				}
				return _filters;
			}
		}

		/// <summary>
		/// Adds one filter per enum value, named from the value's description and in
		/// GetEnumTypesToFilterOn order.
		/// </summary>
		protected virtual void CreateFilters(List<FilterDTO<TWrapper>> filters)
		{
			foreach (var filterType in GetEnumTypesToFilterOn())
			{
				filters.Add(new FilterDTO<TWrapper>
				{
					Name = EnumDescriptionHelper.GetDescription(typeof(TFilterEnum), filterType),
					Filter = Filter(filterType)
				});
			}
		}

		protected virtual IEnumerable<TFilterEnum> GetEnumTypesToFilterOn()
		{
			return Enum.GetValues(typeof(TFilterEnum)).OfType<TFilterEnum>();
		}

		public FilterDTO<TWrapper> SelectedFilter
		{
			get
			{
				// Defaults to the first filter; assignments made before initialisation are
				// ignored.
				if (_selectedFilter == null && IsInitialised)
				{
					_selectedFilter = Filters.FirstOrDefault();
				}
				return _selectedFilter;
			}
			set
			{
				if (value != SelectedFilter && IsInitialised)
				{
					_selectedFilter = value;
					RaisePropertyChanged(() => SelectedFilter);
					ApplyFilter();
				}
			}
		}

		public ObservableCollection<TWrapper> FilteredItems
		{
			get
			{
				// The cache is rebuilt on the first read after ApplyFilter or AllItems clears it.
				// RaiseAllPropertyChanged then refreshes every binding, including counts that
				// depend on the new set.
				if (_filteredItems == null && IsInitialised)
				{
					_filteredItems = CreateFilteredItemsCollection();
					RaiseAllPropertyChanged();
				}
				return _filteredItems;
			}
		}

		public virtual bool NoContentToShow
		{
			get
			{
				// Example: when the loader is idle and AllItems is null or empty this is true;
				// while a load runs it stays false.
				return (DataLoader == null || !DataLoader.IsLoading) && (AllItems == null || !AllItems.Any());
			}
		}

		public virtual string NoContentMessage { get; set; }

		protected virtual ObservableCollection<TWrapper> CreateFilteredItemsCollection()
		{
			// The filter is applied first and the search second. The result is a copy, so items
			// added to AllItems later appear only after the next rebuild.
			return new ObservableCollection<TWrapper>(SearchItems(SelectedFilter.ApplyFilter(), FreeSearchFilter));
		}

		/// <summary>
		/// The employees the screen was launched for (the launch command's employee list), or null
		/// when it was launched for all.
		/// </summary>
		protected IEnumerable<int> _arguments;

		/// <summary>The worker that screens run their saves on.</summary>
		protected readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();

		public override void Initialise<A>(Druid.MVVM.WPF.View.IView view, A args)
		{
			// Keeps the argument only when it is an int sequence; anything else leaves _arguments
			// null.
			_arguments = args as IEnumerable<int>;
			base.Initialise(view, args);
		}

		public override void Initialise(Druid.MVVM.WPF.View.IView view)
		{
			base.Initialise(view);


			// The dialog and report services are resolved only when ReportName is set, and
			// DoPrint, DoExport and DoEmail rely on them.
			if (!string.IsNullOrEmpty(ReportName))
			{
				_dialogService = ServiceContainer.Instance.Resolve<IDialogService>();
				_reportHelperService = ServiceContainer.Instance.Resolve<IReportHelperService>();
			}
			// On a first load the refresh flag is true; when data was already loaded it is false.
			LoadData(!InitialDataLoaded);
		}

		protected virtual void LoadData(bool refresh = false)
		{
			if (CanLoadData)
			{
				// Clearing first unhooks the old items and resets InitialDataLoaded, so the grid
				// shows the loading state instead of stale rows.
				AllItems = null;
				DataLoader.Start(refresh);
			}
		}

		public AsyncProcessorBase DataLoader
		{
			get
			{
				// Stays null when no load function exists, which callers treat as nothing to load.
				if (_dataLoader == null && CanLoadData)
				{
					_dataLoader = new DataServiceAsyncProperty<IEnumerable<TWrapper>>(DataLoadFunction, DataLoadedAction);
				}
				return _dataLoader;
			}
		}

		private bool CanLoadData
		{
			get
			{
				return DataLoadFunction != null;
			}
		}

		private Func<DataServiceResult<IEnumerable<TWrapper>>> DataLoadFunction
		{
			get
			{
				// Only a non-null result is cached; a null result is asked for again on the next
				// access.
				return _dataLoadFunction ?? (_dataLoadFunction = InitialiseDataLoadFunction());
			}
		}

		protected virtual Func<DataServiceResult<IEnumerable<TWrapper>>> InitialiseDataLoadFunction()
		{
			return default(Func<DataServiceResult<IEnumerable<TWrapper>>>);
		}

		private Action<CallbackArgs<DataServiceResult<IEnumerable<TWrapper>>>> DataLoadedAction
		{
			get
			{
				return _dataLoadedAction ?? (_dataLoadedAction = InitialiseDataLoadedAction());
			}
		}

		protected virtual Action<CallbackArgs<DataServiceResult<IEnumerable<TWrapper>>>> InitialiseDataLoadedAction()
		{
			return default(Action<CallbackArgs<DataServiceResult<IEnumerable<TWrapper>>>>);
		}

		protected bool InitialDataLoaded
		{
			get
			{
				return _initialDataLoaded;
			}
			set
			{
				Set(() => InitialDataLoaded, ref _initialDataLoaded, value);
			}
		}

		private void DataChanged()
		{
			RaisePropertyChanged(() => FilteredItems);
			RaisePropertyChanged(() => NoItemsToShow);
			// Each command re-queries CanExecute, because print, export and email depend on the
			// loaded and visible items.
			PrintCommand.RaiseCanExecuteChanged();
			ExportCommand.RaiseCanExecuteChanged();
			EMailCommand.RaiseCanExecuteChanged();
		}

		public bool NoItemsToShow
		{
			get
			{
				// Stays false before the first load completes, so an empty message isn't shown
				// during loading.
				return InitialDataLoaded && (FilteredItems == null || (FilteredItems != null && FilteredItems.Count == 0));
			}
		}

		protected virtual IEnumerable<TWrapper> SearchItems(IEnumerable<TWrapper> list, string searchTerm)
		{
			var result = list;
			// A null or empty term returns the list unchanged. The Where is lazy and is evaluated
			// when the caller copies it.
			if (!string.IsNullOrEmpty(searchTerm) && list != null)
			{
				if (PropertiesToSearch == null)
				{
					result = list.Where(p => p.ContainsTerm(searchTerm));
				}
				else
				{
					result = list.Where(p => p.ContainsTerm(searchTerm, PropertiesToSearch, true));
				}
			}
			return result;
		}

		public string FreeSearchFilter
		{
			get
			{
				return _freeSearchFilter;
			}
			set
			{
				if (Set(() => FreeSearchFilter, ref _freeSearchFilter, value))
				{
					if (IsInitialised)
					{
						// Reapplying goes through the DelayedActionRunner instead of running on
						// every change of the text.
						_dar.Start(ApplyFilter, 300);
					}
				}
			}
		}

		protected void ApplyFilter()
		{
			// Dropping the cache and raising the change makes bindings read FilteredItems again,
			// which rebuilds it. The selection notifications follow because selected items are
			// counted over the filtered set.
			_filteredItems = null;
			RaisePropertyChanged(() => FilteredItems);
			SelectedItemsChanged();
		}

		private void SelectedItemsChanged()
		{
			// While suspended, per-item changes raise nothing; ResumeSelectionEvents(true) sends
			// one combined notification.
			if (!SelectionEventsSuspended)
			{
				RaisePropertyChanged(() => SelectedItems);
				RaisePropertyChanged(() => AreAllSelected);
				RaisePropertyChanged(() => SelectedItemCount);
				OnSelectedItemsChanged();
			}
		}

		public virtual bool HasMultipleItemsSelected
		{
			get
			{
				return SelectedItemCount > 1;
			}
		}

		public TWrapper SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				if (Set(() => SelectedItem, ref _selectedItem, value))
				{
					OnSelectedItemChanged();
				}
			}
		}

		protected virtual void OnSelectedItemChanged()
		{
		}

		protected virtual void OnSelectedItemsChanged()
		{
			// Keeps at most one item selected. When an item is ticked, the previous SelectedItem
			// is unticked and the first other ticked item becomes SelectedItem, or null if there
			// is none.
			if (_singleSelectionMode)
			{
				// Unticking the previous item fires its PropertyChanged, which reaches this method
				// again; the flag stops that re-entry.
				if (invokedInternal)
				{
					return;
				}
				if (_selectedItem != default(TWrapper))
				{
					invokedInternal = true;
					_selectedItem.IsSelected = false;
					invokedInternal = false;
				}
				if (AllItems != null)
				{
					SelectedItem = AllItems.FirstOrDefault(i => i != _selectedItem && i.IsSelected);
				}
			}
		}

		protected virtual bool CheckAreAllSelected()
		{
			int count = FilteredItems == null ? 0 : FilteredItems.Count();
			int selectedNumber = SelectedItems.Count();
			// Example: 3 filtered and 3 selected gives true, and 0 filtered gives false. The
			// result is never null, and setting null does nothing.
			return count == 0 ? false : count == selectedNumber;
		}

		public bool? AreAllSelected
		{
			get
			{
				return CheckAreAllSelected();
			}
			set
			{
				if (value == true)
				{
					SelectAll();
				}
				else if (value == false)
				{
					ClearSelections();
				}
			}
		}

		public virtual void SelectAll()
		{
			if (FilteredItems != null)
			{
				ProcessSelection(() =>
				{
					// Only items visible through the filter and search are ticked.
					FilteredItems.ToList().ForEach(e => { e.IsSelected = true; });
				});
				SelectedItemCount = FilteredItems.Count();
			}
		}

		public virtual void ClearSelections()
		{
			if (AllItems != null)
			{
				ProcessSelection(() =>
				{
					// SelectedItems covers only filtered items, so selected items hidden by the
					// current filter stay ticked.
					SelectedItems.ToList().ForEach(e => { e.IsSelected = false; });
				});
				SelectedItemCount = 0;
			}
		}

		public virtual void SwapSelections()
		{
			if (FilteredItems != null)
			{
				ProcessSelection(() =>
				{
					FilteredItems.ToList().ForEach(e => { e.IsSelected = !e.IsSelected; });
				});
				// Recounted after inversion, because the new count depends on which items were
				// ticked before.
				SelectedItemCount = FilteredItems.Count(e => e.IsSelected);
			}
		}

		public void ClearFilters()
		{
			// The search reset reapplies the filter through the delayed runner; the filter reset
			// applies it at once.
			FreeSearchFilter = string.Empty;
			if (Filters != null)
			{
				SelectedFilter = Filters.FirstOrDefault();
			}
		}

		protected void ProcessSelection(Action action)
		{
			try
			{
				// Selection events are suspended during the action and resumed with a raise in
				// finally, so a bulk change sends one notification even if it throws.
				IsBusy = true;
				SuspendSelectionEvents();
				action();
			}
			finally
			{
				ResumeSelectionEvents(true);
				IsBusy = false;
			}
		}

		public bool SelectionEventsSuspended { get; private set; }

		public void SuspendSelectionEvents()
		{
			SelectionEventsSuspended = true;
		}

		public void ResumeSelectionEvents(bool raiseNow = false)
		{
			SelectionEventsSuspended = false;
			if (raiseNow)
			{
				SelectedItemsChanged();
			}
		}

		#endregion properties

		#region cleanup

		public override void OnClosed()
		{
			// Each wrapper is unhooked and given its own OnClosed before the references below are
			// dropped.
			if (AllItems != null)
			{
				UnHookPropertyChanged(AllItems);
				AllItems.ToList().ForEach(i => i.OnClosed());
			}
			_items = null;
			_filteredItems = null;
			_filters = null;
			_selectedFilter = null;
			_freeSearchFilter = string.Empty;
			_dataLoadFunction = null;
			_dataLoadedAction = null;
			// Clearing the shared static slot stops the filters from holding this screen's items
			// after it closes.
			FilterDTO<TWrapper>.Items = null;
		    DisableValidation(true);

			if (DataLoader != null)
			{
			    DataLoader.Cancel();
			}
			base.OnClosed();
		}

        #endregion cleanup

        #region property changed event

        protected void HookPropertyChanged(IEnumerable<TWrapper> items)
		{
			if (items != null)
			{
				// Unhooking first means hooking the same items twice leaves one subscription per
				// item.
				UnHookPropertyChanged(items);
				foreach (TWrapper item in items)
				{
					item.PropertyChanged += item_PropertyChanged;
				}
			}
		}

		private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			ItemPropertyChanged((TWrapper)sender, e.PropertyName);
		}

		protected virtual void ItemPropertyChanged(TWrapper item, string propertyName)
		{
			// Item validity feeds the screen's IsValid, item selection feeds the selection
			// properties, and after initialisation every item change refreshes the filter titles.
			if (propertyName == "IsValid")
			{
				IsValid = Validate();
			}
			else if (propertyName == "IsSelected")
			{
				SelectedItemsChanged();
			}
			if (IsInitialised)
			{
				RefreshFilterTitles(propertyName);
			}
		}

		protected virtual void RefreshFilterTitles(string propertyName)
		{
			if (IsInitialised)
			{
				Filters.ForEach(f => f.UpdateTitle());
			}
		}

		protected void UnHookPropertyChanged(IEnumerable<TWrapper> items)
		{
			if (items != null)
			{
				foreach (TWrapper item in items)
				{
					item.PropertyChanged -= item_PropertyChanged;
				}
			}
		}

		#endregion property changed event

		#region validation

		public override bool Validate(bool force = false)
		{
			// A non-short-circuit & makes base.Validate always run. When validation is off and not
			// forced, the last result is returned, which starts as true.
			if (IsValidationEnabled | force)
			{
				// A null item list counts as valid.
				var allListItemsValid = AllItems == null || (AllItems != null && AllItems.All(i => i.IsValid));
				_lastValidationResult = base.Validate(force) & allListItemsValid;
			}
			return _lastValidationResult;
		}

		#endregion validation

		#region ISelectedItemsViewModel Members

		IEnumerable ISelectedItemsViewModel.AllItems
		{
			get { return AllItems; }
		}

		IEnumerable ISelectedItemsViewModel.SelectedItems
		{
			get { return SelectedItems; }
		}

		#endregion ISelectedItemsViewModel Members

		protected internal string[] ExtractSelectionsFromArguments(IEnumerable<int> arguments)
		{
			// Example: [3, 17] becomes ["3", "17"].
			return arguments.Select(a => a.ToString()).ToArray();
		}

		#region printing/export stuff

		public RelayCommand PrintCommand
		{
			get
			{
				if (_printCommand == null)
				{
					// Created on first access. The three report commands share the same guard of
					// loaded data, visible rows and a report name.
					_printCommand = new RelayCommand(OnPrint, CanPrint);
				}
				return _printCommand;
			}
		}

		protected virtual void OnPrint()
		{
			DoPrint(ReportName, FilteredItems);
		}

		protected virtual bool CanPrint()
		{
			return InitialDataLoaded && !NoItemsToShow && !string.IsNullOrEmpty(ReportName);
		}

		public RelayCommand ExportCommand
		{
			get
			{
				if (_exportCommand == null)
				{
					_exportCommand = new RelayCommand(OnExport, CanExport);
				}
				return _exportCommand;
			}
		}

		protected virtual void OnExport()
		{
			DoExport(ReportName, FilteredItems);
		}

		protected virtual bool CanExport()
		{
			return InitialDataLoaded && !NoItemsToShow && !string.IsNullOrEmpty(ReportName);
		}

		public RelayCommand EMailCommand
		{
			get
			{
				if (_emailCommand == null)
				{
					_emailCommand = new RelayCommand(OnEmail, CanEmail);
				}
				return _emailCommand;
			}
		}

		protected virtual void OnEmail()
		{
			DoEmail(ReportName, FilteredItems);
		}

		protected virtual bool CanEmail()
		{
			return InitialDataLoaded && !NoItemsToShow && !string.IsNullOrEmpty(ReportName);
		}

		protected virtual string ReportName
		{
			get
			{
				return string.Empty;
			}
		}

		protected virtual DateTime? ProcessDate { get; set; }

		/// <summary>
		/// Any exception from the report service is shown as an OK-only message instead of being
		/// passed on.
		/// </summary>
		protected virtual void DoPrint<TPrintWrapper>(string reportName, IEnumerable<TPrintWrapper> reportItems)
		{
			try
			{
				_reportHelperService.DoPrint(ProcessDate, reportName, reportItems);
			}
			catch (Exception ex)
			{
				_dialogService.ShowMessage(this.GetParentView(),
					new MessageArgs(MessageTypeEnum.OKOnly, ResourceHelper.GetString("UnexpectedErrorCaption"), ex.Message, MessageBoxButton.OK));
			}
		}

		protected virtual void DoEmail<TPrintWrapper>(string reportName, IEnumerable<TPrintWrapper> reportItems)
		{
			try
			{
				_reportHelperService.DoEmail(ProcessDate, reportName, reportItems);
			}
			catch (Exception ex)
			{
				_dialogService.ShowMessage(this.GetParentView(),
					new MessageArgs(MessageTypeEnum.OKOnly, ResourceHelper.GetString("UnexpectedErrorCaption"), ex.Message, MessageBoxButton.OK));
			}
		}

		protected virtual void DoExport<TPrintWrapper>(string reportName, IEnumerable<TPrintWrapper> reportItems)
		{
			try
			{
				_reportHelperService.DoExport(ProcessDate, reportName, reportItems);
			}
			catch (Exception ex)
			{
				_dialogService.ShowMessage(this.GetParentView(),
					new MessageArgs(MessageTypeEnum.OKOnly, ResourceHelper.GetString("UnexpectedErrorCaption"), ex.Message, MessageBoxButton.OK));
			}
		}

		#endregion printing/export stuff

		#region private fields

		/// <summary>
		/// Assigning this field directly skips the hooking, cache reset and notifications that the
		/// AllItems setter performs.
		/// </summary>
		protected ObservableCollection<TWrapper> _items;
		private FilterDTO<TWrapper> _selectedFilter;
		protected List<FilterDTO<TWrapper>> _filters;
		private ObservableCollection<TWrapper> _filteredItems;
		private string _freeSearchFilter;
		private DelayedActionRunner _dar;
		private readonly bool _singleSelectionMode;
		private Func<DataServiceResult<IEnumerable<TWrapper>>> _dataLoadFunction;
		private Action<CallbackArgs<DataServiceResult<IEnumerable<TWrapper>>>> _dataLoadedAction;
		private IDialogService _dialogService;
		private IReportHelperService _reportHelperService;
		private readonly string[] _propertiesToSearch;
		private int _selectedItemCount;
		private AsyncProcessorBase _dataLoader;
		private bool _initialDataLoaded;
		private TWrapper _selectedItem;
		/// <summary>
		/// Set only around the internal unticking in OnSelectedItemsChanged.
		/// </summary>
		private bool invokedInternal = false;
		private bool _lastValidationResult = true;
	    private RelayCommand _printCommand;
	    private RelayCommand _exportCommand;
	    private RelayCommand _emailCommand;

		#endregion private fields
	}
}
