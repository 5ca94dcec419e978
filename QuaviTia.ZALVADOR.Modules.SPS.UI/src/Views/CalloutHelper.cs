/*
 * Opens a popup callout, anchored on a grid cell, for a message alert view. Only a BaseUserControl
 * whose view model is a MessageAlertViewModel is shown, and its row is found from the model's
 * Wrapper item. Info alerts anchor on the column whose unique name equals the MessageColumnHeader
 * application resource, and other alerts on the StatusColumnHeader one. If the row has no
 * generated container or no column matches, nothing opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.View;

using SPS.UI.ViewModels;

using Common.UI.CustomControls;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SPS.UI.Views
{
    public static class CalloutHelper
    {
        public static void InitCallout(IView view, RadGridView grid, Callout calloutControl, Popup popup)
        {
            if (view is BaseUserControl)
            {
                var model = view.ViewModel as MessageAlertViewModel;
                if (model != null)
                {
                    // ContainerFromItem returns null when the item has no generated row container,
                    // and then the callout is skipped.
                    var row = grid.ItemContainerGenerator.ContainerFromItem(model.Wrapper) as GridViewRow;
                    if (row != null)
                    {
                        string columnName = model is InfoMessageAlertViewModel ?
                            "MessageColumnHeader" :
                            "StatusColumnHeader";

                        var resourceColumnName = (string)Application.Current.FindResource(columnName);

                        foreach (GridViewCell cell in row.Cells)
                        {
                            var column = cell.Column;
                            if (column.UniqueName != null && column.UniqueName.Equals(resourceColumnName))
                            {
                                calloutControl.Content = view;
                                popup.PlacementTarget = cell;
                                popup.IsOpen = true;
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
