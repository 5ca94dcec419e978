/*
 * Code-behind for the email-address window. It pushes the address-structure text box value into
 * the view model when the box loses focus.
 */
using System.Windows.Controls;

namespace ImportTimesheets.UI
{
    /// <summary>
    /// Interaction logic for SetEmailView.xaml
    /// </summary>
    public partial class SetEmailView
    {
        public SetEmailView()
        {
            InitializeComponent();
        }

        private void EmailAddressStructure_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // The cast assumes the DataContext is a SetEmailViewModel and throws if it is not.
            // Marking the event handled stops it from bubbling further.
            var viewModel = (SetEmailViewModel) this.DataContext;
            viewModel.EmailAddressStructure = EmailAddressStructure.Text;
            e.Handled = true;
        }
    }
}
