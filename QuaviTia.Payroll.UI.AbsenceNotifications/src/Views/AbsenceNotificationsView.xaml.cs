using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using QuaviTia.Payroll.UI.AbsenceNotifications.ViewModels;
using QuaviTia.Payroll.UI.Common.CustomControls;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.AbsenceNotifications.Views
{
    /// <summary>
    ///     Interaction logic for AbsenceNotificationsView.xaml
    /// </summary>
    public partial class AbsenceNotificationsView : CustomUserControl
    {
        public AbsenceNotificationsView()
        {
            InitializeComponent();
        }
        
        private void AbsenceGrid_OnDataLoaded(object sender, EventArgs e)
        {
            // Without this view model, or when the sender is not a RadGridView, nothing is
            // refreshed and selection is never tracked.
            if (!(DataContext is AbsenceNotificationsViewModel viewModel))
            {
                return;
            }

            if (!(sender is RadGridView view))
            {
                return;
            }
            
            viewModel.UpdateSelectionCount();
            
            // DataLoaded can fire on every reload, so the handler is removed before being added.
            // This keeps exactly one subscription instead of stacking duplicates.
            view.SelectionChanged -= SelectionChanged;
            view.SelectionChanged += SelectionChanged;
        }

        private void SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed items are cleared before added items are set. An item in both lists
            // therefore ends up selected.
            IEnumerable<AbsenceWrapper> newSelection = e.RemovedItems.OfType<AbsenceWrapper>();
            foreach (AbsenceWrapper removedItem in newSelection)
            {
                removedItem.IsSelected = false;    
            }

            IEnumerable<AbsenceWrapper> currentItems = e.AddedItems.OfType<AbsenceWrapper>();
            foreach (AbsenceWrapper addedItem in currentItems)
            {
                addedItem.IsSelected = true;    
            }
        }

        /// <summary>
        ///     204929 This holds the code to set the focus
        ///     The Dispatcher is called to ensure that the PrintButton is available and ready to have focus set on it.
        ///     Note that 'this' refers to the AbsenceNotifications UserControl.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke((Action)(() => { Keyboard.Focus(PrintButton); }), DispatcherPriority.Input);
        }
    }
}
