// Stand-in for WPF's PresentationFramework, which Mono does not have, holding only the type that
// non-visual services name in their signatures: the window a Cloud ID sign-in would be owned by.
// It lets those services load and run under Mono; it shows nothing. It is deployed only beside
// programs and tests that run such services here, never compiled against.
namespace System.Windows
{
    public class Window
    {
    }
}
