// Stand-in for WPF's PresentationFramework under Mono (see Window.cs): the application the screens'
// view models ask for their texts and their UI thread. No WPF application runs under Mono, so there
// is none: Current is null, and the view models then run their work on the calling thread and find
// no texts.
namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }

        /// <summary>The stand-in holds no resources, so no key is found.</summary>
        public object TryFindResource(object resourceKey)
        {
            return null;
        }
    }
}
