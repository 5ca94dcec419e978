using System.Windows;
using Druid.MVVM.WPF.View;

namespace AE.UI.Views
{
    /// <summary>
    /// Window base of the AE screens: moves keyboard focus to its first focusable element once
    /// loaded.
    /// </summary>
    public class BaseView : BaseWindow
    {
        public BaseView()
        {
            Loaded += (s, e) =>
            {
                // Waits for Loaded because focus cannot move before the visual tree exists.
                MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.First));
            };
        }
    }
}
