using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for CyclicalPromptView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class CyclicalPromptView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclicalPromptView"/> class.
        /// </summary>
        public CyclicalPromptView()
        {
            // InitializeComponent loads the markup in CyclicalPromptView.xaml; named elements stay
            // null until it returns, so any added setup must follow it.
            InitializeComponent();
        }
        #endregion Construction
    }
}
