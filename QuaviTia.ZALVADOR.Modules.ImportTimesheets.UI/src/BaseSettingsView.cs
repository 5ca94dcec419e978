/*
 * Window base type for the settings views, adding nothing beyond BaseWindow.
 */
using Druid.MVVM.WPF.View;

namespace ImportTimesheets.UI
{
    public class BaseSettingsView : BaseWindow
    {
        public BaseSettingsView()
            : base() { }
    }
}
