/*
 * Code-behind for the printable employee errors view, a BaseView whose constructor only loads the
 * layout defined in its XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PrintEmployeeErrorsView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class PrintEmployeeErrorsView : BaseView
    {
        public PrintEmployeeErrorsView()
        {
            InitializeComponent();
        }
    }
}
