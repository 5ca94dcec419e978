/*
 * Base window for this module's views; once the window loads, it moves keyboard focus to the first
 * focusable element in tab order.
 */
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace ImportTimesheets.UI.Views
{
    public class BaseView : BaseWindow
    {
        public BaseView()
        {
            Loaded += (s, e) =>
            {
                MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            };
        }
    }
}
