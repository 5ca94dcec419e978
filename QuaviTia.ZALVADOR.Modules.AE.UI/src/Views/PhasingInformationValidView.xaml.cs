using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for PhasingInformationValidView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class PhasingInformationValidView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="PhasingInformationValidView"/> class.
        /// </summary>
        public PhasingInformationValidView()
        {
            // InitializeComponent loads PhasingInformationValidView.xaml; named elements are only
            // available once it returns, so later setup goes below it.
            InitializeComponent();
        }
        #endregion Construction
    }
}
