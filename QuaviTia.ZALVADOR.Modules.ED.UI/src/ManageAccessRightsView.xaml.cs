using Druid.MVVM.WPF.View;

namespace ED.UI
{
    /// <summary>
    /// Interaction logic for ManageAccessRightsView.xaml
    /// </summary>
    public partial class ManageAccessRightsView : BaseWindow
    {
        /// <summary>
        /// Only loads the XAML layout; this window adds no behaviour of its own.
        /// </summary>
        public ManageAccessRightsView()
        {
            InitializeComponent();
        }        
    }
}
