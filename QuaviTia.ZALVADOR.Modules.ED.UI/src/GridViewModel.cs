/*
 * Base for grid view models: it builds the visible item list from the selected filter and a
 * free-text search, and recalculates each filter's count and title from the search results or from
 * the full list. Collections are created by reflection as TCollection. Closing asks for
 * confirmation when any item has changed. Initialise clears the loaded flag before the base
 * initialises, unless ResetDataOnInitialise has been turned off.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace ED.UI
{
    /// <summary>
    /// TCollection needs a parameterless constructor and one that takes the items, because
    /// Activator calls both. It must also be an ObservableCollection&lt;TWrapper&gt;, or the "as"
    /// casts below give null.
    /// </summary>
    public abstract class GridViewModel<TCollection, TWrapper, TDTO, TFilterEnum> : SingleGridViewModel<TWrapper, TDTO, TFilterEnum>
        where TCollection : Collection<TWrapper>
        where TWrapper : SelectableWrapperBase<TDTO>
        where TDTO : class, IDTO
        where TFilterEnum : struct, IConvertible

    {
        protected IDialogService DialogService;
        private HeaderInfo _headerInfo;
        protected abstract string StringResourceId { get; }
        /// <summary>
        /// Starts true, so every Initialise clears InitialDataLoaded until a subclass sets this to
        /// false.
        /// </summary>
        private bool _resetDataOnInitialise = true;

        protected GridViewModel(INavigationService ns, IDialogService ds, bool singleSelectionMode = false)
            : base(ns, singleSelectionMode)
        {
            DialogService = ds;

            // At design time the instance is marked as initialised when it is built.
            if (IsInDesignModeStatic)
            {
                IsInitialised = true;
            }
        }

        protected bool ResetDataOnInitialise
        {
            get => _resetDataOnInitialise;
            set => Set(() => ResetDataOnInitialise, ref _resetDataOnInitialise, value);
        }

        /** Bug 15547- Employee List View - 631.1.37 - When sorting order is changed the records count box is not updatedvalue
        * Grid wil not reset if the user clicks 'Back' to the grid.
        * reset the back end sort order if the grid is initialising
        */
        public override void Initialise(IView view)
        {
            if (ResetDataOnInitialise)
            {
                // This runs before base.Initialise, so the base sees the data as not loaded. When
                // ResetDataOnInitialise is false the flag is left as it was.
                InitialDataLoaded = false;
            }

            base.Initialise(view);
        }

        protected override Func<IEnumerable<TWrapper>, IEnumerable<TWrapper>> Filter(TFilterEnum filter,
            object tag = null)
        {
            // By default the filter is the identity and passes the list through unchanged.
            // Subclasses override it to narrow the list.
            return list => list;
        }

        protected override ObservableCollection<TWrapper> CreateFilteredItemsCollection()
        {
            ObservableCollection<TWrapper> fullCollection = null;

            // When no filter is selected, null is passed as the items to search.
            var searchItems = SearchItems(SelectedFilter?.ApplyFilter(), FreeSearchFilter);

            if (searchItems != null)
            {
                //Search the currently filtered items based on the filter value default=''
                fullCollection = Activator.CreateInstance(typeof(TCollection), searchItems) as ObservableCollection<TWrapper>;
            }
            else
            {
                // A null search result gives an empty TCollection instead of a null collection.
                fullCollection = Activator.CreateInstance(typeof(TCollection)) as ObservableCollection<TWrapper>;
            }

            if (FreeSearchFilter != null)
            {
                // The counts are based on the search over all items, not over the selected
                // filter's subset. So with search "sm", each filter counts its own matches among
                // every item that contains "sm".
                var searchItem = SearchItems(AllItems, FreeSearchFilter);

                if (searchItem != null)
                {
                    // When search is performed, we need to re-calculate filter values from the search filtered results
                    var allSearchItemsCollection = Activator.CreateInstance(typeof(TCollection), searchItem) as ObservableCollection<TWrapper>;
                    ResetFiltersForSearch(allSearchItemsCollection);
                }
            }
            else
            {
                // Reset all the filters counts and titles to the full list
                ResetFiltersForSearch(AllItems);
            }

            return fullCollection;
        }

        private void ResetFiltersForSearch(ObservableCollection<TWrapper> items)
        {
            if (Filters != null)
            {
                foreach (var filter in Filters)
                {
                    // FilterDTO<TWrapper>.Items is static and shared, so it is swapped for each
                    // filter and then restored. ResetFilter and UpdateTitle read it in between.
                    var tempItems = FilterDTO<TWrapper>.Items;
                    FilterDTO<TWrapper>.Items = items;
                    filter.ResetFilter();
                    filter.UpdateTitle();
                    FilterDTO<TWrapper>.Items = tempItems;
                }
            }
        }

        /// <summary>
        /// Created once, on first access, from StringResourceId.
        /// </summary>
        public virtual HeaderInfo HeaderInfo => _headerInfo ?? (_headerInfo = new HeaderInfo(StringResourceId, true));

        public override void OnClosing(Action<bool> closingAction)
        {
            ConfirmCancelIfDirty(closingAction);
        }

        protected virtual void ConfirmCancelIfDirty(Action<bool> onConfirmedAction)
        {
            // A licensing flag decides which module-name resource is used as the dialog title.
            var title = ProductIdentifier.Instance.CakeHRLicensed ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName");

            if (HasChanged)
            {
                // Shows a Yes/No question. The callback gets true only when the answer is Yes.
                DialogService.ShowMessage(VisualTreeHelpers.GetParentView(View),
                    new QuestionMessageArgs(title, ResourceHelper.GetString("CancelWithChanges"),
                        ma => onConfirmedAction.Invoke(ma.Result == MessageResultEnum.Yes), MessageBoxButton.YesNo));
            }
            else
            {
                onConfirmedAction.Invoke(true);
            }
        }

        /// <summary>
        /// A null AllItems counts as unchanged.
        /// </summary>
        protected virtual bool HasChanged => AllItems != null && AllItems.Any(i => i.HasChanged);

        public virtual object ExtraHeaderInfo => null;
        public virtual object ExtraFooterInfo => null;
        public virtual bool ShowFilters => true;
    }
}
