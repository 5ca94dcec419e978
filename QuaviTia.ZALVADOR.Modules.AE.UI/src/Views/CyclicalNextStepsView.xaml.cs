using System.Windows;
using System.Windows.Controls;

namespace AE.UI.Views
{
    /// <summary>
    /// Interaction logic for CyclicalNextStepsView.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class CyclicalNextStepsView : BaseView
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="CyclicalNextStepsView"/> class.
        /// </summary>
        public CyclicalNextStepsView()
        {
            // InitializeComponent loads the markup in CyclicalNextStepsView.xaml, so named
            // elements are null until it returns; keep it first in the constructor.
            InitializeComponent();
        }
        #endregion Construction
    }
}
