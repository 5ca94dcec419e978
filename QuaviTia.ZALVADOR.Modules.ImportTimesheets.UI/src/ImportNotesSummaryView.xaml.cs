/*
 * Window code-behind whose constructor only loads its XAML-declared layout through
 * InitializeComponent.
 */
using Druid.MVVM.WPF.View;

namespace ImportTimesheets.UI
{
    public partial class ImportNotesSummaryView : BaseWindow
    {
        public ImportNotesSummaryView()
        {
            this.InitializeComponent();
        }

    }
}
