namespace GARRADEX.UI.Views
{
    #region Namespaces

    using System.Collections.Generic;
    using System.Linq;

    using Druid.MVVM.WPF.Extensions;
    using GARRADEX.UI.Wrappers;
    using Telerik.Windows.Controls.GridView;
    using Telerik.Windows.Controls;

    #endregion

    /// <summary>
    /// Interaction logic for GARRADEXPensionContributionsView.xaml
    /// </summary>
    public partial class GARRADEXPensionContributionsView
    {
        #region Private members

        private bool _focusChanging;
        private bool _selectionChanging;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public GARRADEXPensionContributionsView()
        {
            InitializeComponent();
            // Handler detaches itself on first load, so only the first data load selects a row.
            ContributionGrid.DataLoaded += ContributionGrid_DataLoaded;
        }

        private void ContributionGrid_DataLoaded(object sender, System.EventArgs e)
        {
            ContributionGrid.DataLoaded -= ContributionGrid_DataLoaded;
            // Guards against an empty grid, where First would throw. The cast assumes ItemsSource
            // holds EmployeeWrapper items, and the first source item is picked, not the first row
            // in sorted order.
            if (ContributionGrid.Items.Count > 0)
                ContributionGrid.SelectedItem = ((IEnumerable<EmployeeWrapper>)ContributionGrid.ItemsSource).First();
        }

        /// <summary>
        /// Handles the OnGotKeyboardFocus event of the UIElement control.
        /// This is required as selection does not change on keydown until keyboard focus is dropped onto a cell.
        /// This workaround ensures that is consistent with the new Selection Engine in Telerik
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyboardFocusChangedEventArgs" /> instance containing the event data.</param>
        private void UIElement_OnGotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // Skips focus changes that the selection handler itself triggers, so the two handlers
            // don't call each other in a loop.
            if (_selectionChanging)
                return;

            // get the sender as a TextBox
            if (sender is System.Windows.Controls.TextBox textBox)
            {
                // find the parent row
                GridViewRow row = textBox.FindParent<GridViewRow>();
                if (row != null)
                {
                    // The flag stops the SelectionChanged handler from moving focus back while
                    // this row is being selected.
                    _focusChanging = true;
                    row.IsSelected = true;
                    _focusChanging = false;
                }

                // select all text
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Handles the OnSelectionChanged event of the ContributionGrid control.
        /// This is required as selection does not change on keydown until keyboard focus is dropped onto a cell.
        /// This workaround ensures that is consistent with the new Selection Engine in Telerik
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangeEventArgs" /> instance containing the event data.</param>
        private void ContributionGrid_OnSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (_focusChanging)
                return;

            object added = e.AddedItems.FirstOrDefault();
            if (added != null)
            {
                // Returns null for rows that have no realised container, for example when
                // virtualised off screen, and then focus is not moved.
                var cell = ContributionGrid.ItemContainerGenerator.ContainerFromItem(added);
                if (cell != null)
                {
                    var textBox = cell.FindChildByType<System.Windows.Controls.TextBox>();
                    if (textBox != null)
                    {
                        // The flag stops the focus handler from selecting the row again while
                        // focus is moved into its text box.
                        _selectionChanging = true;
                        textBox.Focus();
                        textBox.SelectAll();
                        _selectionChanging = false;
                    }
                }
            }
        }
    }
}
