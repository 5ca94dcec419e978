/*
 * Base for the module's single-grid screens, built on SingleGridViewModel. It can mark the data
 * unloaded on each navigation and uses a filter that lets every item through. It builds the
 * filtered list as the concrete TCollection type through reflection. Closing asks the user to
 * confirm when any item has changed, and subclasses supply the header resource id and optional
 * header and footer content.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UK.Payroll.Common.Theme;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using System.Windows;

namespace AE.HillValley.ViewModels
{
    /// <summary>
    /// <see cref="SingleGridViewModel{TWrapper, TDTO, TFilterEnum}"/> Hill Valley implementation
    /// </summary>
    /// <typeparam name="TCollection">Filtered items collection type</typeparam>
    /// <typeparam name="TWrapper">Main partial collection type</typeparam>
    /// <typeparam name="TDTO">Main partial collection bespoke object type</typeparam>
    /// <typeparam name="TFilterEnum">Filter panel enum</typeparam>
    public abstract class HillValleyGridViewModel<TCollection, TWrapper, TDTO, TFilterEnum> : SingleGridViewModel<TWrapper, TDTO, TFilterEnum>
        where TWrapper : SelectableWrapperBase<TDTO>
        where TDTO : class, IDTO
        where TCollection : Collection<TWrapper>
        where TFilterEnum : struct, IConvertible
    {
        #region Declaration
        /// <summary>
        /// Created on first read of HeaderInfo and kept afterwards.
        /// </summary>
        private HeaderInfo _headerInfo;
        private bool _resetDataOnInitialise = true;
        /// <summary>
        /// Used by the close confirmation here and by subclasses for their own messages.
        /// </summary>
        protected IDialogService DialogService;
        #endregion

        #region Ctor
        protected HillValleyGridViewModel(INavigationService ns, IDialogService ds, bool singleSelectionMode = false)
            : base(ns, singleSelectionMode)
        {
            DialogService = ds;

            // In a designer there is no real load, so the view model is marked initialised at
            // once.
            if (IsInDesignModeStatic)
            {
                IsInitialised = true;
            }
        }
        #endregion

        #region Public

        /// <summary>
        /// Determines whether the data in the grid should be refreshed each time we navigate to it or not.
        /// Default is true.
        /// </summary>
        protected bool ResetDataOnInitialise
        {
            get => _resetDataOnInitialise;
            set => Set(() => ResetDataOnInitialise, ref _resetDataOnInitialise, value);
        }

        #endregion

        #region Public Overrides

        public override void Initialise(IView view)
        {
            // Clearing InitialDataLoaded before the base runs means each navigation starts from an
            // unloaded state. When ResetDataOnInitialise is false, the flag keeps whatever value
            // it last had.
            if (ResetDataOnInitialise)
                InitialDataLoaded = false;

            base.Initialise(view);
        }

        protected override Func<IEnumerable<TWrapper>, IEnumerable<TWrapper>> Filter(TFilterEnum filter, object tag = null)
        {
            // Every item passes whatever the filter value or tag, so only the free-text search in
            // SearchItems narrows the list.
            return l => l;
        }

        protected override ObservableCollection<TWrapper> CreateFilteredItemsCollection()
        {
            ObservableCollection<TWrapper> itemCollection = null;
            // With no selected filter, null is passed as the filter function.
            IEnumerable<TWrapper> filteredItems = SearchItems(SelectedFilter?.ApplyFilter(), FreeSearchFilter);

            // TCollection needs a constructor taking the items and a parameterless one. The result
            // is null when TCollection does not derive from ObservableCollection<TWrapper>.
            if (filteredItems != null)
                itemCollection = Activator.CreateInstance(typeof(TCollection),
                    filteredItems) as ObservableCollection<TWrapper>;
            else
                itemCollection = Activator.CreateInstance(typeof(TCollection)) as ObservableCollection<TWrapper>;

            return itemCollection;
        }

        /// <summary>
        /// True when there is no loader or it is not loading, and there are no items. An empty grid
        /// therefore shows the message only after loading ends.
        /// </summary>
        public virtual bool NoContentToShow => (DataLoader == null || !DataLoader.IsLoading) && (AllItems == null || !AllItems.Any());

        public virtual string NoContentMessage { get; set; }

        /// <summary>
        /// Built once from the subclass's StringResourceId.
        /// </summary>
        public virtual HeaderInfo HeaderInfo => _headerInfo ?? (_headerInfo = new HeaderInfo(StringResourceId, true));

        protected abstract string StringResourceId { get; }

        #endregion

        #region Closing Overrides
        public override void OnClosing(Action<bool> closingAction)
        {
            // The closing callback receives true to allow the close and false to keep the screen
            // open.
            ConfirmCancelIfDirty(closingAction);
        }

        protected virtual void ConfirmCancelIfDirty(Action<bool> onConfirmedAction)
        {
            // With changes present, a Yes/No question is shown on the parent view, and only Yes
            // passes true. With no changes, true is passed at once without asking.
            if (HasChanged)
                DialogService.ShowMessage(Common.UI.Helpers.VisualTreeHelpers.GetParentView(View), new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"), ResourceHelper.GetString("CancelWithChanges"), ma => onConfirmedAction.Invoke(ma.Result == MessageResultEnum.Yes), MessageBoxButton.YesNo));
            else
                onConfirmedAction.Invoke(true);
        }

        /// <summary>
        /// False when AllItems is null; otherwise true when any single item reports a change.
        /// </summary>
        protected virtual bool HasChanged => AllItems != null && AllItems.Any(i => i.HasChanged);
        #endregion

        #region Virtual

        public virtual object ExtraHeaderInfo => null;

        public virtual object ExtraFooterInfo => null;

        public virtual bool ShowFilters => true;
        #endregion

    }
}
