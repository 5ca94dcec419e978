// Stand-in for Telerik UI for WPF (RadGridView): an items control that lays each data item out as a
// row of cells, one per visible column, with single or multiple selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>Items added to and removed from a grid's selection.</summary>
    public class SelectionChangeEventArgs : RoutedEventArgs
    {
        public SelectionChangeEventArgs(RoutedEvent routedEvent, IList<object> removedItems, IList<object> addedItems)
            : base(routedEvent)
        {
            RemovedItems = new ReadOnlyCollection<object>(removedItems ?? new List<object>());
            AddedItems = new ReadOnlyCollection<object>(addedItems ?? new List<object>());
        }

        public IList<object> AddedItems { get; }

        public IList<object> RemovedItems { get; }
    }

    public class RadGridView : GridViewDataControl
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewDataControl : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridViewDataControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(SelectionMode), typeof(GridViewDataControl),
                new PropertyMetadata(SelectionMode.Single));

        public static readonly DependencyProperty AutoGenerateColumnsProperty =
            DependencyProperty.Register(nameof(AutoGenerateColumns), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(GridViewDataControl));

        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register(nameof(ShowGroupPanel), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(EventHandler<SelectionChangeEventArgs>), typeof(GridViewDataControl));

        private readonly ObservableCollection<object> _selectedItems = new ObservableCollection<object>();
        private bool _syncingSelection;

        public GridViewDataControl()
        {
            Columns = new GridViewColumnCollection();
            Columns.CollectionChanged += (s, e) =>
            {
                foreach (var column in Columns)
                {
                    column.DataControl = this;
                }
                Items.Refresh();
            };
            _selectedItems.CollectionChanged += OnSelectedItemsChanged;
            KeyboardCommandProvider = new DefaultKeyboardCommandProvider(this);
            CommandBindings.Add(new CommandBinding(RadGridViewCommands.CommitEdit, (s, e) => ForEachCell(c => c.CommitEdit())));
            CommandBindings.Add(new CommandBinding(RadGridViewCommands.BeginEdit, (s, e) => CurrentCell()?.BeginEdit()));
            CommandBindings.Add(new CommandBinding(RadGridViewCommands.MoveDown, (s, e) => MoveSelection(1)));
            CommandBindings.Add(new CommandBinding(RadGridViewCommands.MoveUp, (s, e) => MoveSelection(-1)));
            ItemContainerGenerator.StatusChanged += (s, e) =>
            {
                if (ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated && _dataPending)
                {
                    _dataPending = false;
                    DataLoaded?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        private bool _dataPending;

        public GridViewColumnCollection Columns { get; }

        /// <summary>Gives the commands the grid carries out for a pressed key.</summary>
        public IKeyboardCommandProvider KeyboardCommandProvider { get; set; }

        /// <summary>The column of the cell last edited, whose cell F2 edits in the selected row.</summary>
        internal GridViewColumn CurrentColumn { get; set; }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            var commands = KeyboardCommandProvider?.ProvideCommandsForKey(e.Key)?.ToList();
            if (commands == null || commands.Count == 0)
            {
                return;
            }
            foreach (var command in commands)
            {
                if (command is RoutedCommand routed)
                {
                    routed.Execute(null, this);
                }
                else if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            }
            e.Handled = true;
        }

        private IEnumerable<GridViewCell> Cells =>
            Items.Cast<object>()
                 .Select(i => ItemContainerGenerator.ContainerFromItem(i) as GridViewRow)
                 .Where(r => r != null)
                 .SelectMany(r => r.Cells.OfType<GridViewCell>());

        private void ForEachCell(Action<GridViewCell> action)
        {
            foreach (var cell in Cells.ToList())
            {
                action(cell);
            }
        }

        private GridViewCell CurrentCell()
        {
            var row = SelectedItem == null ? null : ItemContainerGenerator.ContainerFromItem(SelectedItem) as GridViewRow;
            var cells = row?.Cells.OfType<GridViewCell>().ToList();
            return cells?.FirstOrDefault(c => c.Column == CurrentColumn) ?? cells?.FirstOrDefault(c => !c.Column.IsReadOnly);
        }

        private void MoveSelection(int offset)
        {
            var index = SelectedItem == null ? -1 : Items.IndexOf(SelectedItem);
            var next = index + offset;
            if (next >= 0 && next < Items.Count)
            {
                SelectedItem = Items[next];
                ScrollIntoView(SelectedItem);
            }
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ObservableCollection<object> SelectedItems => _selectedItems;

        /// <summary>Selects every item not yet selected.</summary>
        public void SelectAll()
        {
            foreach (var item in Items.Cast<object>().Where(i => !_selectedItems.Contains(i)).ToList())
            {
                _selectedItems.Add(item);
            }
        }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public bool AutoGenerateColumns
        {
            get => (bool)GetValue(AutoGenerateColumnsProperty);
            set => SetValue(AutoGenerateColumnsProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public bool ShowGroupPanel
        {
            get => (bool)GetValue(ShowGroupPanelProperty);
            set => SetValue(ShowGroupPanelProperty, value);
        }

        public event EventHandler<SelectionChangeEventArgs> SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        /// <summary>
        /// Nothing in this stub raises Filtered, as it has no column filtering; RadGridView raises
        /// it after a filter set on a column has been applied.
        /// </summary>
        public event EventHandler<GridViewFilteredEventArgs> Filtered;

        /// <summary>Raised when the rows for a new set of items have been generated.</summary>
        public event EventHandler DataLoaded;

        /// <summary>
        /// Nothing in this stub raises AddingNewDataItem; RadGridView raises it when a new item is
        /// about to be inserted, so that a handler can supply NewObject or set Cancel.
        /// </summary>
        public event EventHandler<GridViewAddingNewEventArgs> AddingNewDataItem;

        public event EventHandler<GridViewElementExportingToDocumentEventArgs> ElementExportingToDocument;

        internal void RaiseElementExporting(GridViewElementExportingToDocumentEventArgs args)
        {
            ElementExportingToDocument?.Invoke(this, args);
        }

        /// <summary>The visible columns in display order.</summary>
        public IList<GridViewColumn> VisibleColumns =>
            Columns.Where(c => c.IsVisible)
                   .Select((c, i) => new { c, i })
                   .OrderBy(x => x.c.DisplayIndex < 0 ? x.i : x.c.DisplayIndex)
                   .Select(x => x.c)
                   .ToList();

        /// <summary>The current item of the grid's items (their currency).</summary>
        public object CurrentItem
        {
            get => Items.CurrentItem;
            set => Items.MoveCurrentTo(value);
        }

        public void BringIndexIntoView(int index)
        {
            (ItemContainerGenerator.ContainerFromIndex(index) as FrameworkElement)?.BringIntoView();
        }

        public void ScrollIntoView(object item)
        {
            (ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement)?.BringIntoView();
        }

        /// <summary>
        /// The column is ignored and only the item's row is brought into view, whereas RadGridView
        /// also scrolls horizontally to the given column.
        /// </summary>
        public void ScrollIntoView(object item, GridViewColumn column)
        {
            ScrollIntoView(item);
        }

        /// <summary>Brings the item's row into view once layout has run, then hands the row to the callback.</summary>
        public void ScrollIntoViewAsync(object item, GridViewColumn column, Action<FrameworkElement> scrollFinishedCallback)
        {
            // The column is ignored here too; RadGridView's ScrollIntoViewAsync also brings the
            // given column into view before it calls back.
            Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() =>
            {
                UpdateLayout();
                var row = ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement;
                row?.BringIntoView();
                scrollFinishedCallback?.Invoke(row);
            }));
        }

        protected override DependencyObject GetContainerForItemOverride() => new GridViewRow();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is GridViewRow;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is GridViewRow row)
            {
                row.Prepare(this, item);
            }
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            if (e.Action == NotifyCollectionChangedAction.Reset || e.OldItems != null)
            {
                foreach (var selected in _selectedItems.ToList())
                {
                    if (!Items.Contains(selected))
                    {
                        _selectedItems.Remove(selected);
                    }
                }
            }
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            _dataPending = true;
            base.OnItemsSourceChanged(oldValue, newValue);
            if (AutoGenerateColumns && Columns.Count == 0 && newValue != null)
            {
                var first = newValue.Cast<object>().FirstOrDefault();
                if (first != null)
                {
                    foreach (var property in first.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
                    {
                        Columns.Add(new GridViewDataColumn { Header = property.Name, DataMemberBinding = new System.Windows.Data.Binding(property.Name) });
                    }
                }
            }
        }

        /// <summary>A click on a row: selects it, adding to the selection with Ctrl in multiple mode.</summary>
        internal void OnRowClicked(GridViewRow row)
        {
            var item = row.Item;
            // Only Ctrl+click changes a multiple selection here, in Multiple and Extended mode
            // alike, and a plain or Shift+click selects just the one row; RadGridView toggles rows
            // on a plain click in Multiple mode and selects a range with Shift+click in Extended
            // mode.
            if (SelectionMode != SelectionMode.Single && (Keyboard.Modifiers & ModifierKeys.Control) != 0)
            {
                if (_selectedItems.Contains(item))
                {
                    _selectedItems.Remove(item);
                }
                else
                {
                    _selectedItems.Add(item);
                }
            }
            else
            {
                SelectedItem = item;
            }
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridViewDataControl)d;
            if (grid._syncingSelection)
            {
                return;
            }
            grid._syncingSelection = true;
            try
            {
                var removed = grid._selectedItems.Where(i => !Equals(i, e.NewValue)).ToList();
                grid._selectedItems.Clear();
                if (e.NewValue != null)
                {
                    grid._selectedItems.Add(e.NewValue);
                }
                grid.RaiseSelectionChanged(removed, e.NewValue != null ? new List<object> { e.NewValue } : new List<object>());
            }
            finally
            {
                grid._syncingSelection = false;
            }
        }

        private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateRowSelection();
            if (_syncingSelection)
            {
                return;
            }
            _syncingSelection = true;
            try
            {
                SelectedItem = _selectedItems.FirstOrDefault();
                RaiseSelectionChanged(e.OldItems?.Cast<object>().ToList(), e.NewItems?.Cast<object>().ToList());
            }
            finally
            {
                _syncingSelection = false;
            }
        }

        private void RaiseSelectionChanged(IList<object> removed, IList<object> added)
        {
            UpdateRowSelection();
            RaiseEvent(new SelectionChangeEventArgs(SelectionChangedEvent, removed, added) { Source = this });
        }

        private void UpdateRowSelection()
        {
            foreach (var item in Items)
            {
                if (ItemContainerGenerator.ContainerFromItem(item) is RadRowItem row)
                {
                    row.IsSelected = _selectedItems.Contains(item);
                }
            }
        }
    }

    /// <summary>Arguments of the grid's Filtered event.</summary>
    public class GridViewFilteredEventArgs : EventArgs
    {
        public GridViewFilteredEventArgs(IColumnFilterDescriptor columnFilterDescriptor)
        {
            ColumnFilterDescriptor = columnFilterDescriptor;
        }

        public IColumnFilterDescriptor ColumnFilterDescriptor { get; }
    }

    /// <summary>The filter a user has set on one column.</summary>
    public interface IColumnFilterDescriptor
    {
        GridViewColumn Column { get; }

        bool IsActive { get; }

        /// <summary>The filter as a condition on the item the parameter expression stands for.</summary>
        System.Linq.Expressions.Expression CreateFilterExpression(System.Linq.Expressions.Expression instance);
    }

    /// <summary>Arguments of AddingNewDataItem: a handler may supply the new object or cancel.</summary>
    public class GridViewAddingNewEventArgs : EventArgs
    {
        public GridViewAddingNewEventArgs(GridViewDataControl owner)
        {
            OwnerGridViewItemsControl = owner;
        }

        public GridViewDataControl OwnerGridViewItemsControl { get; }

        public object NewObject { get; set; }

        public bool Cancel { get; set; }
    }
}
