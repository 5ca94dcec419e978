/*
 * Code-behind for the export confirmation tab; constructing it loads the XAML-defined layout via
 * InitializeComponent.
 */
using Druid.MVVM.WPF.View;
using System.Windows.Controls;

namespace DataServices.UI.Views.Export
{
    /// <summary>
    /// Interaction logic for ExportConfirmTabView.xaml
    /// </summary>
    public partial class ExportConfirmTabView : BaseUserControl
    {
        public ExportConfirmTabView()
        {
            InitializeComponent();
        }
    }
}
