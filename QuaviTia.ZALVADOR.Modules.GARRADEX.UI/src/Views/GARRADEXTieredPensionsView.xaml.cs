namespace GARRADEX.UI.Views
{
    /// <summary>
    /// The window of GARRADEXTieredPensionsViewModel.
    /// </summary>
    public partial class GARRADEXTieredPensionsView : BaseGARRADEXView
    {
        public GARRADEXTieredPensionsView()
        {
            InitializeComponent();
        }
    }
}
