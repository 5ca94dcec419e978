namespace GARRADEX.UI.Views
{
    /// <summary>
    /// The window of GARRADEXInitialSetupViewModel.
    /// </summary>
    public partial class GARRADEXInitialSetupView : BaseGARRADEXView
    {
        public GARRADEXInitialSetupView()
        {
            InitializeComponent();
        }
    }
}
