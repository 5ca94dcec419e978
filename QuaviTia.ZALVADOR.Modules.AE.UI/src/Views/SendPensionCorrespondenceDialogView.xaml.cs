/*
 * Code-behind for the pension correspondence sending dialog view, a BaseView whose constructor
 * only loads the layout defined in its XAML.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for SendPensionCorrespondenceDialogView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class SendPensionCorrespondenceDialogView : BaseView
    {
        public SendPensionCorrespondenceDialogView()
        {
            this.InitializeComponent();
        }
    }
}
