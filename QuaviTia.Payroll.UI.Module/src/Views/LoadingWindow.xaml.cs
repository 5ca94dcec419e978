/*
 * A WPF window whose constructor only loads its markup-defined content.
 */
namespace QuaviTia.Payroll.UI.Module.Views
{
    public partial class LoadingWindow : System.Windows.Window
    {
        public LoadingWindow()
        {
            InitializeComponent();
        }
    }
}
