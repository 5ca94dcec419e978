/*
 * Code-behind for a user control whose constructor only loads its markup-defined layout.
 */
using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Import.Views
{
    public partial class DateOverrideView : UserControl
    {
        public DateOverrideView()
        {
            InitializeComponent();
        }
    }
}
