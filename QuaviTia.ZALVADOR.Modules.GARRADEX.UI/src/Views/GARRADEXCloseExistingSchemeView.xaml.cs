namespace GARRADEX.UI.Views
{
    /// <summary>
    /// The window of GARRADEXCloseExistingSchemeViewModel.
    /// </summary>
    public partial class GARRADEXCloseExistingSchemeView : BaseGARRADEXView
    {
        public GARRADEXCloseExistingSchemeView()
        {
            InitializeComponent();
        }
    }
}
