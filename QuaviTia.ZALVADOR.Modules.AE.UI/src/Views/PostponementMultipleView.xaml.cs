/*
 * Code-behind for the multiple postponement view, a BaseView whose constructor only loads the
 * layout defined in XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class PostponementMultipleView : BaseView
    {
        public PostponementMultipleView() 
        {
            this.InitializeComponent();
        }
    }
}
