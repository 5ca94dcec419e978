// Stand-in for WPF's PresentationCore, which Mono does not have, holding only the type that
// non-visual classes name: the window handle a JRS claim's report would be shown over. It lets
// those classes load under Mono; it shows nothing. It is deployed only beside programs and tests
// that run such classes here, never compiled against.
using System;

namespace System.Windows.Interop
{
    public interface IWin32Window
    {
        IntPtr Handle { get; }
    }
}
