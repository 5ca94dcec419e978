/*
 * Window whose layout comes wholly from its XAML, loaded in the constructor.
 */
using System.Windows;

using Druid.MVVM.WPF.View;

namespace AE.HillValley.Views
{

    public partial class ViewWithGrid : BaseWindow
    {
        public ViewWithGrid()
        {
            this.InitializeComponent();
        }
    }
}
