/*
 * Code-behind for the phasing management view. After loading its markup, it supplies a popup
 * placement callback that shifts the popup by a fixed amount, and a handler that turns a cleared
 * numeric input back into zero.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PhasingManagementView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PhasingManagementView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingManagementView"/> class.
        /// </summary>
        public PhasingManagementView()
        {
            InitializeComponent();
        }
        #endregion Construction

        #region Event Handlers

        /// <summary>
        /// Matches the CustomPopupPlacementCallback signature and returns a single placement, so
        /// the popup has no fallback position.
        /// </summary>
        private CustomPopupPlacement[] place_hasinfo_popup(Size popupSize, Size targetSize, Point offset)
        {
            // Point is a struct, so only the local copy moves: an offset of (10, 10) becomes (35,
            // -20), to the right of and above the given point.
            offset.Offset(25, -30);
            return new CustomPopupPlacement[]
            {
                new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal),
            };
        }

        private void RadMaskedNumericInput_ValueChanged(object sender, RadRoutedEventArgs e)
        {
            // A cleared input has no value, and writing 0 keeps the field from staying empty.
            if (!(sender as RadMaskedNumericInput).Value.HasValue)
            {
                (sender as RadMaskedNumericInput).Value = 0;
            }
        }

        #endregion Event Handlers
    }
}
