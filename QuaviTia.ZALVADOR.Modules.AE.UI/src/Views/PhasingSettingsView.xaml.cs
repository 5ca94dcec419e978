using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PhasingSettingsView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PhasingSettingsView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingSettingsView"/> class.
        /// </summary>
        public PhasingSettingsView()
        {
            // InitializeComponent loads PhasingSettingsView.xaml; named elements and bindings
            // exist only after this call, so keep it first.
            InitializeComponent();
        }
        #endregion Construction
    }
}
