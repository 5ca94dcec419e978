using System;
using System.ComponentModel;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.ViewModel
{
    /// <summary>
    /// A view model that a view is bound to. The navigation services hand it its view through
    /// Initialise, tell it when the view has loaded, and ask it before and after the view closes.
    /// </summary>
    public interface IViewModel : INotifyPropertyChanged
    {
        IView View { get; }

        bool IsInitialised { get; }

        bool IsValid { get; }

        void Initialise(IView view);

        void Initialise<A>(IView view, A args);

        void ViewHasLoaded(IView view);

        void ViewActivated(IView view);

        /// <summary>Decides whether the view may be shown at all; the answer goes to resultAction.</summary>
        void CheckViewCanBeShown(Action<bool> resultAction);

        /// <summary>Asked when the view is about to close; closingAction(false) keeps it open.</summary>
        void OnClosing(Action<bool> closingAction);

        void OnClosed();
    }
}
