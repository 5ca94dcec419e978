/*
 * Grid column whose edit cell is a RadComboBox, filled and bound only when the row's
 * AdditionalDataItems contain the key named by VisibilityBinding's path.
 */
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DataServices.UI.Wrappers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace DataServices.UI.Helpers
{
    [ExcludeFromCodeCoverage]
    public class GridViewComboColumn : GridViewDataColumn
    {
        [Bindable(true)]
        public IEnumerable ItemsSource { get; set; }

        /// <summary>
        /// Only its Path string is used, as the dictionary key to look up.
        /// </summary>
        public Binding VisibilityBinding { get; set; }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            this.BindingTarget = Selector.SelectedItemProperty;

            var dataSvc = dataItem as SummaryWrapper;
            var cb = new RadComboBox();

            if (dataSvc.AdditionalDataItems.ContainsKey(VisibilityBinding.Path.Path))
            {
                cb.ItemsSource = this.ItemsSource;  
                // The binding writes two-way to DataMemberBinding's path, but because the update
                // is Explicit the row value changes only when UpdateSource is called; exceptions
                // are reported as validation errors.
                cb.SetBinding(this.BindingTarget, CreateValueBinding());
            }
            else
            {
                // Without the key, the combo box is collapsed and the column is set to skip tab
                // stops.
                this.TabStopMode = GridViewTabStop.Skip;
                cb.Visibility = Visibility.Collapsed;
            }

            return cb;
        }

        private Binding CreateValueBinding()
        {
            return new Binding
            {
                Mode = BindingMode.TwoWay,
                NotifyOnValidationError = true,
                ValidatesOnExceptions = true,
                UpdateSourceTrigger = UpdateSourceTrigger.Explicit,
                Path = new PropertyPath(DataMemberBinding.Path.Path)
            };
        }
    }
}
