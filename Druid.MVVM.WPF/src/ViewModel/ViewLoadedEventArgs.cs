using System;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.ViewModel
{
    /// <summary>Passed to a view model when its view has loaded.</summary>
    public class ViewLoadedEventArgs : EventArgs
    {
        public ViewLoadedEventArgs(IView view)
        {
            View = view;
        }

        public IView View { get; }
    }
}
