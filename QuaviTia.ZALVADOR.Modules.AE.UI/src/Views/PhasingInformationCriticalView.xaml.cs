using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PhasingInformationCriticalView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PhasingInformationCriticalView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingInformationCriticalView"/> class.
        /// </summary>
        public PhasingInformationCriticalView()
        {
            // InitializeComponent loads PhasingInformationCriticalView.xaml; named elements are
            // null until it returns, so later setup must come after it.
            InitializeComponent();
        }
        #endregion Construction
    }
}
