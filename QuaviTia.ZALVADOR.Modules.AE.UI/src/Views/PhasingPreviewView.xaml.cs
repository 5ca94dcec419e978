/*
 * Code-behind for the phasing preview view, which positions its info popup.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class PhasingPreviewView : BaseView
    {
        public PhasingPreviewView()
        {
            this.InitializeComponent();          
        }

        /// <summary>
        /// Popup placement callback. Point is a struct, so shifting the local offset 25 right and
        /// 30 up, for example from (0,0) to (25,-30), changes only the position it returns.
        /// </summary>
        private CustomPopupPlacement[] place_hasinfo_popup(Size popupSize, Size targetSize, Point offset)
        {
            offset.Offset(25, -30);
            return new CustomPopupPlacement[] { new CustomPopupPlacement(offset, PopupPrimaryAxis.Horizontal) };
        }
    }
}
