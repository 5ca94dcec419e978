/*
 * Window with no code-behind logic; InitializeComponent loads its layout from XAML.
 */
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using System.Windows.Controls;

namespace DataServices.UI.Views
{
    public partial class ConstraintView : BaseWindow
    {
        public ConstraintView()
        {
            InitializeComponent();
        }
    }
}
