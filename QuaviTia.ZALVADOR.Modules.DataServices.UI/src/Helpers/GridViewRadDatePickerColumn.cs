/*
 * Grid column whose edit cell is a RadDateTimePicker bound to the column's data member, shown only
 * for rows whose AdditionalDataItems hold the key named by VisibilityBinding's path.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DataServices.UI.Wrappers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace DataServices.UI.Helpers
{
    [ExcludeFromCodeCoverage]
    public class GridViewRadDatePickerColumn : GridViewDataColumn
    {
        public Binding VisibilityBinding { get; set; }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            // The picker's SelectedDate is the property the value binding attaches to.
            this.BindingTarget = RadDateTimePicker.SelectedDateProperty;

            var dataSvc = dataItem as SummaryWrapper;

            var dp = new RadDateTimePicker();

            if (dataSvc.AdditionalDataItems.ContainsKey(VisibilityBinding.Path.Path))
            {
                // The binding path is DataMemberBinding's path, and it writes back two-way only
                // when UpdateSource is called explicitly.
                dp.SetBinding(this.BindingTarget, CreateValueBinding());
            }
            else
            {
                // Rows without the key get a collapsed picker, and the column skips tab stops.
                this.TabStopMode = GridViewTabStop.Skip;
                dp.Visibility = Visibility.Collapsed;
            }

            return dp;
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
