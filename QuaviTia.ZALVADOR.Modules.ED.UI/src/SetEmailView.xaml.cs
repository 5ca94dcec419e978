/*
 * Window that copies a text box's value into its view model when the box loses focus.
 */
using System.Windows;
using Druid.MVVM.WPF.View;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for SetEmailView.xaml
    /// </summary>
    public partial class SetEmailView : BaseWindow
    {
        public SetEmailView()
        {
            InitializeComponent();
        }

        private void EmailAddressStructure_LostFocus(object sender, RoutedEventArgs e)
        {
            // DataContext must be a SetEmailViewModel, or this cast throws.
            SetEmailViewModel vm = (SetEmailViewModel)this.DataContext;
            
            vm.EmailAddressStructure = this.EmailAddressStructure.Text;
            // Marks the routed event handled so it stops bubbling past this handler.
            e.Handled = true;
        }      
    }
}
