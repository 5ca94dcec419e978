/*
 * Code-behind for the AESU export tab; constructing it loads the XAML-defined layout through
 * InitializeComponent.
 */
using Druid.MVVM.WPF.View;
using System.Windows.Automation;
using System.Windows.Controls;

namespace DataServices.UI.Views.Export
{
    /// <summary>
    /// Interaction logic for ExportAESUTabView.xaml
    /// </summary>
    public partial class ExportAESUTabView : BaseUserControl
    {
        public ExportAESUTabView()
        {
            InitializeComponent();
        }
    }
}
