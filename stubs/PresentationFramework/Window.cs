// Stand-in for WPF's PresentationFramework, which Mono does not have, holding only the types that
// non-visual services and the screens' view models name: the window a Cloud ID sign-in would be
// owned by, or a screen's dialogs open over and that the screen closes when done. It lets those
// services and view models load and run under Mono; it shows nothing. It is deployed only beside
// programs and tests that run them here, never compiled against.
namespace System.Windows
{
    public class Window
    {
        public WindowStartupLocation WindowStartupLocation { get; set; }

        /// <summary>The window was never shown, so there is nothing to close.</summary>
        public void Close()
        {
        }
    }
}
