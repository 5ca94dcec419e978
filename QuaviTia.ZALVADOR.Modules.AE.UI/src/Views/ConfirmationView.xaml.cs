using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for ConfirmationView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class ConfirmationView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationView"/> class.
        /// </summary>
        public ConfirmationView()
        {
            // InitializeComponent loads ConfirmationView.xaml; anything touching named elements or
            // bindings has to come after this call.
            InitializeComponent();
        }
        #endregion Construction
    }
}
