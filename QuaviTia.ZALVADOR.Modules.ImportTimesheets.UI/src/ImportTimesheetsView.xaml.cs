/*
 * Window code-behind that loads its XAML layout and supplies a custom placement callback for a
 * popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Druid.MVVM.WPF.View;

namespace ImportTimesheets.UI
{
    public partial class ImportTimesheetsView : BaseWindow
    {
        public ImportTimesheetsView()
        {
            this.InitializeComponent();

        }
        /// <summary>
        /// Moves the offset 25 right and 30 up, so (0,0) becomes (25,-30), and returns it as the
        /// one placement, on the horizontal primary axis.
        /// </summary>
        private CustomPopupPlacement[] place_haserrors_popup(Size popupSize, Size targetSize, Point offset)
        {
            offset.Offset(25, -30);
            return new CustomPopupPlacement[]
            {
                new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal)
            };
        }
    }
}
