/*
 * Code-behind for the show-as-sent window. It derives from the MVVM library's BaseWindow, and its
 * constructor only loads its XAML.
 */
using Druid.MVVM.WPF.View;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for ShowAssentView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ShowAsSentView : BaseWindow
    {
        public ShowAsSentView()
        {
            this.InitializeComponent();
        }
    }
}
