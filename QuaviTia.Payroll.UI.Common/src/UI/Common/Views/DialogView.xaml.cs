using System.Windows.Controls;

namespace QuaviTia.Payroll.UI.Common.Views
{
    /// <summary>
    /// The generic dialog's content; its view model is DialogViewModel.
    /// </summary>
    public partial class DialogView : UserControl
    {
        public DialogView()
        {
            InitializeComponent();
        }
    }
}
