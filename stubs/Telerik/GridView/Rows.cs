// Stand-in for Telerik UI for WPF (RadGridView rows and cells).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>A row of a grid, showing one data item.</summary>
    public class RadRowItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(RadRowItem),
                new PropertyMetadata(false, OnIsSelectedChanged));

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public object Item { get; protected set; }

        protected virtual void OnIsSelectedChanged(bool isSelected)
        {
        }

        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadRowItem)d).OnIsSelectedChanged((bool)e.NewValue);
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class GridViewRowItem : RadRowItem
    {
    }

    public class GridViewRow : GridViewRowItem
    {
        private readonly ObservableCollection<GridViewCellBase> _cells = new ObservableCollection<GridViewCellBase>();

        public IList<GridViewCellBase> Cells => _cells;

        public GridViewDataControl GridViewDataControl { get; private set; }

        /// <summary>Builds one cell per visible column for the item.</summary>
        internal void Prepare(GridViewDataControl grid, object item)
        {
            GridViewDataControl = grid;
            Item = item;
            DataContext = item;
            _cells.Clear();
            var panel = new Grid();
            foreach (var column in grid.VisibleColumns)
            {
                var cell = new GridViewCell(column, item) { ParentRow = this };
                panel.ColumnDefinitions.Add(new ColumnDefinition { Width = column.Width.ToGridLength() });
                Grid.SetColumn(cell, panel.ColumnDefinitions.Count - 1);
                panel.Children.Add(cell);
                _cells.Add(cell);
            }
            Content = panel;
            IsSelected = grid.SelectedItems.Contains(item);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            GridViewDataControl?.OnRowClicked(this);
        }
    }

    public abstract class GridViewCellBase : ContentControl
    {
        protected GridViewCellBase(GridViewColumn column)
        {
            Column = column;
        }

        public GridViewColumn Column { get; }
    }

    /// <summary>A data cell: shows the column's cell element for the row's item; F2 or a double click edits it.</summary>
    public class GridViewCell : GridViewCellBase
    {
        public GridViewCell(GridViewColumn column, object dataItem) : base(column)
        {
            DataContext = dataItem;
            if (column.CellStyle != null)
            {
                Style = column.CellStyle;
            }
            IsTabStop = column.TabStopMode != GridViewTabStop.Skip;
            Content = column.CreateCellElement(this, dataItem);
        }

        public GridViewRow ParentRow { get; internal set; }

        /// <summary>The cell's column, when it is bound to a member of the item.</summary>
        public GridViewDataColumn DataColumn => Column as GridViewDataColumn;

        public bool IsInEditMode { get; private set; }

        public object Value => Column.GetValueForItem(DataContext);

        public void BeginEdit()
        {
            if (Column.IsReadOnly || IsInEditMode)
            {
                return;
            }
            IsInEditMode = true;
            Content = Column.CreateCellEditElement(this, DataContext);
        }

        public void CommitEdit()
        {
            if (!IsInEditMode)
            {
                return;
            }
            if (Content is FrameworkElement editor && Column is GridViewBoundColumnBase bound && bound.BindingTarget != null)
            {
                editor.GetBindingExpression(bound.BindingTarget)?.UpdateSource();
            }
            IsInEditMode = false;
            Content = Column.CreateCellElement(this, DataContext);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            BeginEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.F2)
            {
                BeginEdit();
            }
            else if (e.Key == Key.Enter)
            {
                CommitEdit();
            }
        }
    }

    public class GridViewHeaderCell : GridViewCellBase
    {
        public GridViewHeaderCell(GridViewColumn column) : base(column)
        {
            Content = column.Header;
            if (column.HeaderCellStyle != null)
            {
                Style = column.HeaderCellStyle;
            }
        }
    }

    public class GridViewFooterCell : GridViewCellBase
    {
        public GridViewFooterCell() : base(null)
        {
        }

        public GridViewFooterCell(GridViewColumn column) : base(column)
        {
            Content = column.Footer;
            if (column.FooterCellStyle != null)
            {
                Style = column.FooterCellStyle;
            }
        }
    }
}
