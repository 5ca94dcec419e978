using Druid.MVVM.WPF.View;

namespace SPS.UI.Views
{
    /// <summary>
    /// Interaction logic for PaymentsToMakeView.xaml
    /// </summary>
    public partial class PaymentsToMakeView : BaseUserControl
    {
        public PaymentsToMakeView()
        {
            // This view does not override ShowChild, so it hosts no callouts.
            InitializeComponent();
        }
    }
}
