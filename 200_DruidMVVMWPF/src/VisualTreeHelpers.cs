using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF
{
    public static class VisualTreeHelpers
    {
        /// <summary>The outermost view holding the view (the view itself when nothing holds it); null for null.</summary>
        public static IView GetParentView(IView view)
        {
            return view?.GetParentView();
        }
    }
}
