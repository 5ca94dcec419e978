/*
 * Window with no code-behind logic; InitializeComponent loads its XAML layout.
 */
using Druid.MVVM.WPF.View;

namespace DataServices.UI.Views
{

    public partial class ExportHistoryView : BaseWindow
    {

        public ExportHistoryView()
        {
            InitializeComponent();

        }
    }
}
