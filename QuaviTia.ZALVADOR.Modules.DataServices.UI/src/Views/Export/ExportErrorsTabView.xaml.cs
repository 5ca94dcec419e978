/*
 * Code-behind for the export errors tab; constructing it loads the XAML-defined layout via
 * InitializeComponent.
 */
using Druid.MVVM.WPF.View;
using System.Windows.Controls;

namespace DataServices.UI.Views.Export
{
    /// <summary>
    /// Interaction logic for ExportErrorsTabView.xaml
    /// </summary>
    public partial class ExportErrorsTabView :  BaseUserControl
    {
        public ExportErrorsTabView()
        {
            InitializeComponent();
        }
    }
}
