using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PhasingInformationWarningView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PhasingInformationWarningView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingInformationWarningView"/> class.
        /// </summary>
        public PhasingInformationWarningView()
        {
            // InitializeComponent loads PhasingInformationWarningView.xaml; named elements are
            // null until it returns, so later setup must come after it.
            InitializeComponent();
        }
        #endregion Construction
    }
}
