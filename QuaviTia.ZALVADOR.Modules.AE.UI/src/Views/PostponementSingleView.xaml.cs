/*
 * Code-behind for the single postponement view; its constructor only loads the XAML-defined
 * layout.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class PostponementSingleView : BaseView
    {
        public PostponementSingleView() 
        {
            this.InitializeComponent();
        }
    }
}
