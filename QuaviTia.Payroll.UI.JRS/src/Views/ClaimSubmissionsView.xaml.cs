/*
 * Code-behind for the claims list that copies the ClaimsTable grid's selection onto each
 * ClaimSubmissionWrapper's IsSelected flag, so the selection can be read from the data.
 */
using QuaviTia.Payroll.UI.JRS.Wrapper;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.JRS.Views
{
    /// <summary>
    /// Interaction logic for ClaimSubmissionsView.xaml
    /// </summary>
    public partial class ClaimSubmissionsView : QuaviTia.Payroll.UI.Common.CustomControls.CustomUserControl
    {
        
        public ClaimSubmissionsView()
        {
            this.InitializeComponent();
            this.ClaimsTable.SelectionChanged += ClaimsTable_SelectionChanged;
        }

        /// <summary>
        /// Added items are marked before removed items are cleared, so an item in both lists ends
        /// deselected. Items of other types are ignored.
        /// </summary>
        private void ClaimsTable_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (object o in e.AddedItems)
            {
                if (o is ClaimSubmissionWrapper c)
                {
                    c.IsSelected = true;
                }
            }

            foreach (object o in e.RemovedItems)
            {
                if (o is ClaimSubmissionWrapper c)
                {
                    c.IsSelected = false;
                }
            }
        }
    }
}
