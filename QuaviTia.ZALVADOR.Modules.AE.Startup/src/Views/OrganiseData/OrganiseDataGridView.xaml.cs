using Druid.MVVM.WPF.View;

namespace AE.HillValley.Views.OrganiseData
{
    /// <summary>
    /// The grid that every organise-data step view model shows its employees in (registered for
    /// each step by HillValley).
    /// </summary>
    public partial class OrganiseDataGridView : BaseUserControl
    {
        public OrganiseDataGridView()
        {
            InitializeComponent();
        }
    }
}
