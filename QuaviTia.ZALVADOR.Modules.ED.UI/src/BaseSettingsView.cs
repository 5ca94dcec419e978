/*
 * Window type that adds nothing to BaseWindow; its constructor is empty.
 */
using System.Windows;
using Druid.MVVM.WPF.View;

namespace ED.UI
{
    public class BaseSettingsView : BaseWindow
    {
        public BaseSettingsView()
        {
        }
    }
}
