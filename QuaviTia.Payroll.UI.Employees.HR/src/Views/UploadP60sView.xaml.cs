/*
 * Code-behind for a Telerik grid of P60 summary wrappers that keeps the grid's selection and each
 * wrapper's IsSelected flag in step. After each data load, wrappers already flagged are selected
 * in the grid and a selection handler is attached. From then on, that handler writes grid
 * selection changes back into the flags. Both handlers do nothing unless the DataContext is an
 * UploadP60sViewModel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Employees.HR.Views
{
    public partial class UploadP60sView : CustomUserControl
    {
        public UploadP60sView()
        {
            InitializeComponent();
        }

        private void UploadP60sGrid_OnDataLoaded(object sender, System.EventArgs e)
        {
            if (DataContext is UploadP60sViewModel viewModel)
            {
                if (sender is RadGridView gridView)
                {
                    foreach (P60sSummaryWrapper dataItem in gridView.Items.OfType<P60sSummaryWrapper>().Where(wrapper => wrapper.IsSelected))
                    {
                        gridView.SelectedItems.Add(dataItem);
                    }

                    // Removing the handler before adding it keeps a single subscription, even
                    // though this runs on every data load.
                    gridView.SelectionChanged -= SelectionChanged;
                    gridView.SelectionChanged += SelectionChanged;
                }
            }
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (DataContext is UploadP60sViewModel viewModel)
            {
                if (e.Source is RadGridView gridView)
                {
                    foreach (P60sSummaryWrapper dataItem in e.RemovedItems.OfType<P60sSummaryWrapper>())
                    {
                        // Only rows still in the grid's items are changed, so removals reported
                        // for rows no longer shown leave their flags as they were.
                        if (gridView.Items.Contains(dataItem))
                        {
                            dataItem.IsSelected = false;
                        }
                    }

                    foreach (P60sSummaryWrapper dataItem in e.AddedItems.OfType<P60sSummaryWrapper>())
                    {
                        if (gridView.Items.Contains(dataItem))
                        {
                            dataItem.IsSelected = true;
                        }
                    }
                }
            }
        }

        #region Keyboard focus handling

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus on HelpButton is queued at Input priority, so it is set after loading work
            // already queued ahead of it.
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Keyboard.Focus(HelpButton)));
        }

        #endregion
    }
}
