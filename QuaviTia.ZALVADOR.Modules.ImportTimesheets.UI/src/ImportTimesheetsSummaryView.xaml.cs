/*
 * Window code-behind whose constructor only loads its XAML-declared layout through
 * InitializeComponent.
 */
using Druid.MVVM.WPF.View;

namespace ImportTimesheets.UI
{
    public partial class ImportTimesheetsSummaryView : BaseWindow
    {
        public ImportTimesheetsSummaryView()
        {
            this.InitializeComponent();
        }
    }
}
