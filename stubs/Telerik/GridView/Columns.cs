// Stand-in for Telerik UI for WPF (RadGridView columns): column definitions that build the cell content.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public enum GridViewLengthUnitType
    {
        Auto,
        Pixel,
        SizeToCells,
        SizeToHeader,
        Star
    }

    public struct GridViewLength : IEquatable<GridViewLength>
    {
        public GridViewLength(double value) : this(value, GridViewLengthUnitType.Pixel)
        {
        }

        public GridViewLength(double value, GridViewLengthUnitType type)
        {
            Value = value;
            UnitType = type;
        }

        public double Value { get; }

        public GridViewLengthUnitType UnitType { get; }

        public static GridViewLength Auto => new GridViewLength(1, GridViewLengthUnitType.Auto);

        public static implicit operator GridViewLength(double value) => new GridViewLength(value);

        public bool Equals(GridViewLength other) => Value.Equals(other.Value) && UnitType == other.UnitType;

        public override bool Equals(object obj) => obj is GridViewLength other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode() ^ (int)UnitType;

        /// <summary>The same length as a WPF grid column width.</summary>
        public GridLength ToGridLength()
        {
            switch (UnitType)
            {
                case GridViewLengthUnitType.Pixel:
                    return new GridLength(Value, GridUnitType.Pixel);
                case GridViewLengthUnitType.Star:
                    return new GridLength(Value, GridUnitType.Star);
                default:
                    return GridLength.Auto;
            }
        }

        public override string ToString() => UnitType == GridViewLengthUnitType.Pixel ? Value.ToString() : UnitType == GridViewLengthUnitType.Star ? Value + "*" : UnitType.ToString();
    }

    /// <summary>
    /// One column of a grid. It holds the header, width and styles, and creates the element that shows
    /// a data item in a cell.
    /// </summary>
    public class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(GridViewColumn));

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(GridViewLength), typeof(GridViewColumn),
                new PropertyMetadata(GridViewLength.Auto));

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

        public static readonly DependencyProperty CellTemplateProperty =
            DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(GridViewColumn));

        public static readonly DependencyProperty CellEditTemplateProperty =
            DependencyProperty.Register(nameof(CellEditTemplate), typeof(DataTemplate), typeof(GridViewColumn));

        public static readonly DependencyProperty CellStyleProperty =
            DependencyProperty.Register(nameof(CellStyle), typeof(Style), typeof(GridViewColumn));

        public static readonly DependencyProperty HeaderCellStyleProperty =
            DependencyProperty.Register(nameof(HeaderCellStyle), typeof(Style), typeof(GridViewColumn));

        public static readonly DependencyProperty FooterCellStyleProperty =
            DependencyProperty.Register(nameof(FooterCellStyle), typeof(Style), typeof(GridViewColumn));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(GridViewColumn));

        public static readonly DependencyProperty TabStopModeProperty =
            DependencyProperty.Register(nameof(TabStopMode), typeof(GridViewTabStop), typeof(GridViewColumn),
                new PropertyMetadata(GridViewTabStop.Cell));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public object Footer { get; set; }

        public GridViewLength Width
        {
            get => (GridViewLength)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public double MinWidth { get; set; }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        public DataTemplate CellEditTemplate
        {
            get => (DataTemplate)GetValue(CellEditTemplateProperty);
            set => SetValue(CellEditTemplateProperty, value);
        }

        public Style CellStyle
        {
            get => (Style)GetValue(CellStyleProperty);
            set => SetValue(CellStyleProperty, value);
        }

        public Style HeaderCellStyle
        {
            get => (Style)GetValue(HeaderCellStyleProperty);
            set => SetValue(HeaderCellStyleProperty, value);
        }

        public Style FooterCellStyle
        {
            get => (Style)GetValue(FooterCellStyleProperty);
            set => SetValue(FooterCellStyleProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public GridViewTabStop TabStopMode
        {
            get => (GridViewTabStop)GetValue(TabStopModeProperty);
            set => SetValue(TabStopModeProperty, value);
        }

        private string _uniqueName;

        /// <summary>The column's key in <see cref="GridViewColumnCollection"/>; defaults to Name.</summary>
        public virtual string UniqueName
        {
            get => string.IsNullOrEmpty(_uniqueName) ? Name : _uniqueName;
            set => _uniqueName = value;
        }

        public int DisplayIndex { get; set; } = -1;

        public bool IsFilterable { get; set; } = true;

        public bool IsResizable { get; set; } = true;

        public string FilterMemberPath { get; set; }

        public Type FilterMemberType { get; set; }

        public GridViewDataControl DataControl { get; internal set; }

        /// <summary>The element a cell shows for the data item: the cell template when set.</summary>
        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (CellTemplate != null)
            {
                return new ContentPresenter { Content = dataItem, ContentTemplate = CellTemplate };
            }
            return new TextBlock();
        }

        /// <summary>The element a cell shows while it is edited: the edit template when set.</summary>
        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            if (CellEditTemplate != null)
            {
                return new ContentPresenter { Content = dataItem, ContentTemplate = CellEditTemplate };
            }
            return CreateCellElement(cell, dataItem);
        }

        /// <summary>The value of this column for a data item (null where the column binds nothing).</summary>
        public virtual object GetValueForItem(object item) => null;
    }

    /// <summary>A column bound to a member of the data item through <see cref="DataMemberBinding"/>.</summary>
    public class GridViewBoundColumnBase : GridViewColumn
    {
        private Binding _dataMemberBinding;

        public Binding DataMemberBinding
        {
            get => _dataMemberBinding;
            set
            {
                _dataMemberBinding = value;
                if (string.IsNullOrEmpty(base.UniqueName) && value?.Path != null)
                {
                    UniqueName = value.Path.Path;
                }
            }
        }

        /// <summary>The property of the edit element that the member binding is set on.</summary>
        public DependencyProperty BindingTarget { get; set; } = TextBox.TextProperty;

        public string DataFormatString { get; set; }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            if (CellTemplate != null || DataMemberBinding == null)
            {
                return base.CreateCellElement(cell, dataItem);
            }
            var text = new TextBlock { DataContext = dataItem };
            text.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = DataMemberBinding.Path,
                Converter = DataMemberBinding.Converter,
                ConverterParameter = DataMemberBinding.ConverterParameter,
                StringFormat = DataFormatString ?? DataMemberBinding.StringFormat,
                Mode = BindingMode.OneWay
            });
            return text;
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            if (CellEditTemplate != null || DataMemberBinding == null || IsReadOnly)
            {
                return base.CreateCellEditElement(cell, dataItem);
            }
            var editor = new TextBox { DataContext = dataItem };
            // The editor binds only the member path two-way and drops the Converter,
            // ConverterParameter and StringFormat that the display binding copies from
            // DataMemberBinding, whereas Telerik edits the cell through the column's
            // DataMemberBinding.
            editor.SetBinding(BindingTarget, new Binding { Path = DataMemberBinding.Path, Mode = BindingMode.TwoWay });
            return editor;
        }

        public override object GetValueForItem(object item)
        {
            if (item == null || DataMemberBinding?.Path == null)
            {
                return null;
            }
            object value = item;
            // Resolves the path only as dot-separated public property names read by reflection,
            // and applies no converter; a path that a WPF binding accepts, such as one with an
            // indexer like Items[0], finds no property here and gives null.
            foreach (var part in DataMemberBinding.Path.Path.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }
                var property = value.GetType().GetProperty(part);
                value = property?.GetValue(value);
            }
            return value;
        }
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    /// <summary>The columns of a grid; columns can also be found by their unique name.</summary>
    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        public GridViewColumn this[string uniqueName] => this.FirstOrDefault(c => c.UniqueName == uniqueName);
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewTabStop
    {
        Cell,
        Skip
    }
}
