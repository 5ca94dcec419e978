/*
 * Code-behind for the printable phasing preview view; its constructor only loads the XAML layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class PrintPhasingPreviewView: BaseView
    {
        public PrintPhasingPreviewView()
        {
            this.InitializeComponent();
        }
    }
}
