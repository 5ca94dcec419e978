using Druid.MVVM.WPF.View;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Finds the view a message is shown over: the outermost view holding a view (the view itself
    /// when nothing holds it), so a message does not cover only part of a screen.
    /// </summary>
    public static class VisualTreeHelpers
    {
        public static IView GetParentView(IView view)
        {
            return view?.GetParentView();
        }
    }
}
