using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Common.Views
{
    /// <summary>
    /// The print preview dialog's content; its view model is PdfViewerViewModel.
    /// </summary>
    public partial class PdfViewerView : UserControl
    {
        public PdfViewerView()
        {
            InitializeComponent();
        }
    }
}
