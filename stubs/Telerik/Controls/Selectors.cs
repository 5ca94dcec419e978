// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): tab control, combo box, tree view and
// date/number inputs, built on WPF's own controls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTabControl : TabControl
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadTabItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTabItem;
    }

    public class RadTabItem : TabItem
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    public class RadTreeView : TreeView
    {
        /// <summary>Expands every item, generating the nested items' containers as it goes.</summary>
        public void ExpandAll()
        {
            Expand(this);
        }

        private static void Expand(ItemsControl parent)
        {
            foreach (var item in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem container)
                {
                    container.IsExpanded = true;
                    container.UpdateLayout();
                    Expand(container);
                }
            }
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
    }

    /// <summary>Date picker; SelectedDate is WPF's own DatePicker.SelectedDate.</summary>
    public class RadDateTimePicker : DatePicker
    {
        /// <summary>
        /// This picker is WPF's DatePicker, so it has no time part, unlike Telerik's
        /// RadDateTimePicker, which selects a date and a time of day.
        /// </summary>
        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register(nameof(SelectedValue), typeof(DateTime?), typeof(RadDateTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((RadDateTimePicker)d).SelectedDate = (DateTime?)e.NewValue));

        public RadDateTimePicker()
        {
            SelectedDateChanged += (s, e) => SelectedValue = SelectedDate;
        }

        public DateTime? SelectedValue
        {
            get => (DateTime?)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }
    }

    public enum DateSelectionMode
    {
        Day,
        Month,
        Year,
        Decade
    }

    public class RadDatePicker : RadDateTimePicker
    {
        /// <summary>
        /// This stub stores the mode but never reads it; in Telerik's RadDatePicker, Month, Year or
        /// Decade makes the picker select at that level.
        /// </summary>
        public DateSelectionMode DateSelectionMode { get; set; }
    }

    /// <summary>
    /// Numeric text input: Value is the number typed (null when the text is empty or not a number);
    /// ValueChanged is raised whenever Value changes.
    /// </summary>
    public class RadMaskedNumericInput : TextBox
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double?), typeof(RadMaskedNumericInput),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ValueChanged), RoutingStrategy.Bubble, typeof(EventHandler<RadRoutedEventArgs>), typeof(RadMaskedNumericInput));

        private bool _updatingText;

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public event EventHandler<RadRoutedEventArgs> ValueChanged
        {
            add => AddHandler(ValueChangedEvent, value);
            remove => RemoveHandler(ValueChangedEvent, value);
        }

        /// <summary>
        /// Any text can be typed here, and text that doesn't parse gives a null Value; Telerik's
        /// masked input limits typing to its mask.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (_updatingText)
            {
                return;
            }
            Value = double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number) ? number : (double?)null;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var input = (RadMaskedNumericInput)d;
            var value = (double?)e.NewValue;
            var text = value?.ToString(CultureInfo.CurrentCulture) ?? string.Empty;
            if (!double.TryParse(input.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var current) || current != value)
            {
                input._updatingText = true;
                input.Text = text;
                input._updatingText = false;
            }
            input.RaiseEvent(new RadRoutedEventArgs(ValueChangedEvent, input));
        }
    }
}

namespace Telerik.Windows
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}
