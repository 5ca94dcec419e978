/*
 * Supplies a shared base for grid screens whose rows are selectable wrappers around DTOs.
 * SearchItems gathers the filtered rows from the selected filter and the free-text search, and
 * they are placed in a new TCollection built by reflection. Closing goes through a dirty check,
 * which asks for Yes/No confirmation only when some row reports changes. Subclasses must provide a
 * string resource id, which is used lazily to build the header. They may also override the extra
 * header, footer and filter-visibility hooks.
 */
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using UK.Payroll.Common.Theme;
using SDK.API.Interfaces;
using Common.UI.Helpers;

namespace ImportTimesheets.UI
{
    /// <summary>
    /// Base MVVM GridViewModel
    /// </summary>
    /// <typeparam name="TWrapper">Wrapper</typeparam>
    /// <typeparam name="TDTO">DTOType</typeparam>
    public abstract class GridViewModel<TCollection, TWrapper, TDTO, TFilterEnum> : SingleGridViewModel<TWrapper, TDTO, TFilterEnum>
        where TCollection : Collection<TWrapper>
        where TWrapper : SelectableWrapperBase<TDTO>
        where TDTO : class, IDTO
        where TFilterEnum : struct, IConvertible
    {
        /// <summary>
        /// Used here to show the unsaved-changes question in ConfirmCancelIfDirty.
        /// </summary>
        protected IDialogService DialogService;
        /// <summary>
        /// Defaults to true, so each Initialise call clears InitialDataLoaded unless a subclass
        /// turns this off.
        /// </summary>
        private bool _resetDataOnInitialise = true;
        private HeaderInfo _headerInfo;

        protected GridViewModel(INavigationService ns, IDialogService ds, bool singleSelectionMode = false)
            : base(ns, singleSelectionMode)
        {
            DialogService = ds;

            // In the designer, the view model is marked initialised at construction.
            if (IsInDesignModeStatic)
                IsInitialised = true;
        }

        #region Properties

        protected abstract string StringResourceId { get; }

        protected bool ResetDataOnInitialise
        {
            get { return _resetDataOnInitialise; }
            set { this.Set(() => ResetDataOnInitialise, ref _resetDataOnInitialise, value); }
        }

        public virtual HeaderInfo HeaderInfo
        {
            // Built on first read from StringResourceId and then cached, so a subclass's
            // StringResourceId must be usable by the time the header is first bound.
            get { return _headerInfo ?? (_headerInfo = new HeaderInfo(this.StringResourceId, true)); }
        }

        #endregion

        #region Overrides

        public override void Initialise(IView view)
        {
            // InitialDataLoaded is cleared before base.Initialise runs, so base initialisation
            // sees the flag as false.
            if (ResetDataOnInitialise)
                InitialDataLoaded = false;
            
            base.Initialise(view);
        }
        protected override Func<IEnumerable<TWrapper>, IEnumerable<TWrapper>> Filter(TFilterEnum filter, object tag = null)
        {
            // Identity filter: every item passes, whatever filter value or tag is given.
            return l => l;
        }

        protected override ObservableCollection<TWrapper> CreateFilteredItemsCollection()
        {
            ObservableCollection<TWrapper> returnCollection = null;
            // When no filter is selected, null is passed in place of the filter and only the
            // free-text search is supplied.
            var filteredItems = SearchItems(SelectedFilter == null ? null : SelectedFilter.ApplyFilter(), FreeSearchFilter);
            if (filteredItems != null)
                returnCollection = Activator.CreateInstance(typeof(TCollection), filteredItems) as ObservableCollection<TWrapper>;
            else
                returnCollection = Activator.CreateInstance(typeof(TCollection)) as ObservableCollection<TWrapper>;
            return returnCollection;
        }

        #endregion

        #region Methodds
        public override void OnClosing(Action<bool> closingAction)
        {
            ConfirmCancelIfDirty(closingAction);
        }

        protected virtual void ConfirmCancelIfDirty(Action<bool> onConfirmedAction)
        {
            // The callback gets true only when the user answers Yes. With no changes it is called
            // at once with true and no dialog is shown.
            if (HasChanged)
                this.DialogService.ShowMessage(
                    VisualTreeHelpers.GetParentView(this.View),
                    new Druid.MVVM.WPF.Services.QuestionMessageArgs(
                        ResourceHelper.GetString("ModuleName"),
                        ResourceHelper.GetString("CancelWithChanges"),
                        ma => onConfirmedAction(ma.Result == Druid.MVVM.WPF.Services.MessageResultEnum.Yes),
                        MessageBoxButton.YesNo));
            else
                onConfirmedAction(true);
        }

        protected virtual bool HasChanged
        {
            get
            {
                // With no items loaded nothing counts as changed; otherwise one changed wrapper is
                // enough to make the whole grid count as changed.
                if (AllItems != null)
                    return AllItems.Any(i => ((Druid.MVVM.WPF.Wrappers.WrapperBase<TDTO>)i).HasChanged);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Null by default; subclasses override these to supply extra header or footer content.
        /// </summary>
        public virtual object ExtraHeaderInfo
        {
            get { return null; }
        }

        public virtual object ExtraFooterInfo
        {
            get { return null; }
        }


        /// <summary>
        /// Filters are shown unless a subclass overrides this.
        /// </summary>
        public virtual bool ShowFilters
        {
            get { return true; }
        }
    }
}
