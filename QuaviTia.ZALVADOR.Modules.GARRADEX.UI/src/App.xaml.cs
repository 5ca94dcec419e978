namespace GARRADEX.UI
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Empty constructor, so startup relies only on the markup declared in App.xaml.
        /// </summary>
        public App()
        {
        }
    }
}
