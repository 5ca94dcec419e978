/*
 * Code-behind that only loads this window's XAML layout; it declares no handlers, properties or
 * state.
 */
using System.Windows;
using Druid.MVVM.WPF.View;
using Common.UI.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using UK.Payroll.Common.Theme;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for UploadP60sView.xaml
    /// </summary>
    public partial class UploadP60sView : BaseWindow
    {
        public UploadP60sView()
        {
            InitializeComponent();
        }       
    }
}
