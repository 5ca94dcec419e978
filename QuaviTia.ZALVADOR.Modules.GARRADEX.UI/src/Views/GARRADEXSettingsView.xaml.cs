namespace GARRADEX.UI.Views
{
    #region Namespaces


    using Common.UI.Helpers;

    #endregion

    /// <summary>
    /// Interaction logic for GARRADEXSettingsView.xaml
    /// </summary>
    public partial class GARRADEXSettingsView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GARRADEXSettingsView"/> class.
        /// </summary>
        public GARRADEXSettingsView()
        {
            this.InitializeComponent();
            // Handled at Loaded rather than in the constructor, so the combo's template has been
            // applied before its drop-down is disabled.
            this.Loaded += this.GARRADEXSettingsView_Loaded;
        }

        #endregion

        private void GARRADEXSettingsView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SelectedDateComboBox.DisableComboDropDown();
        }
    }
}
