namespace ED.UI.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PrintSummaryView.xaml
    /// </summary>
    public partial class PrintSummaryView : BaseView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintSummaryView"/> class.
        /// </summary>
        public PrintSummaryView()
        {
            // Loads the XAML, which declares no child elements, so this summary page shows no
            // content of its own.
            InitializeComponent();
        }
    }
}
