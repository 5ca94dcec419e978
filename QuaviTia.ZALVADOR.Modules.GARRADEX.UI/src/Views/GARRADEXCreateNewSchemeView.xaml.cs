namespace GARRADEX.UI.Views
{
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// Interaction logic for GARRADEXCreateNewSchemeView.xaml
    /// </summary>
    public partial class GARRADEXCreateNewSchemeView : BaseWindow
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GARRADEXCreateNewSchemeView()
        {
            // Builds the XAML tree, including the bound scheme name box.
            InitializeComponent();
        }
    }
}
