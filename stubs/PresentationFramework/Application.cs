// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the application that the
// screens' view models and helpers ask for. No WPF application runs here, so there is no current
// application: the view models then do their work on the caller's thread and find no resources,
// as they do in WPF before an application exists.
using System.Windows.Threading;

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        /// <summary>The running application: none under Mono.</summary>
        public static Application Current => null;

        /// <summary>The resource under the key: an application here holds no resources.</summary>
        public object TryFindResource(object resourceKey) => null;
    }
}
