using Druid.MVVM.WPF.View;

namespace ED.UI.Views
{
    /// <summary>
    /// Interaction logic for SelectDateRangeView.xaml
    /// </summary>
    public partial class SelectDateRangeView : BaseUserControl
    {
        public SelectDateRangeView()
        {
            // The date range screen has no code-behind logic beyond loading its markup.
            InitializeComponent();
        }
    }
}
