using System;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.Common
{
    /// <summary>Passed to a view model once it has been given its view.</summary>
    public class InitialisedEventArgs : EventArgs
    {
        public InitialisedEventArgs()
        {
        }

        public InitialisedEventArgs(IView view, object args = null)
        {
            View = view;
            Args = args;
            Result = true;
        }

        /// <summary>Whether the view model's data was loaded (set by view models that load in the background).</summary>
        public bool Result { get; set; }

        public IView View { get; }

        /// <summary>The arguments the view model was shown with, if any.</summary>
        public object Args { get; }
    }

    /// <summary>Sent on the messenger to ask the running module to close.</summary>
    public class CloseModuleArgs
    {
        public CloseModuleArgs()
        {
        }

        public CloseModuleArgs(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }
}
