using Druid.MVVM.WPF.View;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for CakeAccessRightsView.xaml
    /// </summary>
    public partial class CakeAccessRightsView : BaseWindow
    {
        /// <summary>
        /// Only loads the XAML layout; this window adds no behaviour of its own.
        /// </summary>
        public CakeAccessRightsView()
        {
            InitializeComponent();
        }        
    }
}
