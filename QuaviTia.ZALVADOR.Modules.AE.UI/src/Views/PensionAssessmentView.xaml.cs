using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AE.UI.Helpers;
using Common.UI.Interfaces;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for the PensionAssessmentView class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class PensionAssessmentView : BaseView
    {
        #region Constructor

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of the <see cref="T:AE.UI.Views.PensionAssessmentView"/> class.
        /// </summary>
        public PensionAssessmentView()
        {
            // If markup loading throws, the exception is swallowed so the designer can still
            // render; at run time the view then has no named controls, so later code touching them
            // will fail.
            try
            {
                this.InitializeComponent();
            }
            catch (System.Exception)
            { // required for design, but renders running the code unusable.
            }

            // The grid can only be linked to its view model once DataContext is set, which is not
            // guaranteed in the constructor, so the work waits for Loaded.
            this.Loaded += this.PensionAssessmentView_Loaded;
        }

        #endregion

        /// <summary>
        /// Handles the Loaded event of the PensionAssessmentView control.
        /// We need this so we can ensure that the Window's DataContext has been set and we can get at the ViewModel
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void PensionAssessmentView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded fires again each time the view is re-added to the visual tree; unsubscribing
            // keeps a second synchroniser from being attached to the same grid.
            this.Loaded -= this.PensionAssessmentView_Loaded;

            // This code synchronises the list of selected items between the RadGridView and the ViewModel.
            new GridViewModelSelectionSynchroniser(EmployeeGrid, (this.DataContext as ISelectedItemsViewModel));
        }

        private CustomPopupPlacement[] place_status_popup(Size popupSize, Size targetSize, Point offset)
        {
            // Shifts the popup 30 right and 26 up from the offset passed in, e.g. (100, 50)
            // becomes (130, 24); the Point is a copy, so only the returned placement changes.
            offset.Offset(30, -26);
            return new[] { new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal) };
        }

        private CustomPopupPlacement[] place_changethisperiod_popup(Size popupSize, Size targetSize, Point offset)
        {
            // Same placement rule with a different shift: 25 right and 30 up.
            offset.Offset(25, -30);
            return new[] { new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal) };
        }
    }
}
