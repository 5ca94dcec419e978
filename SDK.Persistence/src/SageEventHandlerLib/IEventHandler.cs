// Stands in for the base interface of the native COM audit logger, whose
// interop types are embedded here; it carries the one member the audit code calls on it.
using System.Runtime.InteropServices;

namespace SageEventHandlerLib
{
    public interface IEventHandler
    {
        /// <summary>
        /// Sets a named parameter of one logger component, e.g. the file logger's "LogFile", for
        /// the events under the given root.
        /// </summary>
        void SetParameter([MarshalAs(UnmanagedType.BStr)] string component,
            [MarshalAs(UnmanagedType.BStr)] string name,
            [MarshalAs(UnmanagedType.BStr)] string value,
            [MarshalAs(UnmanagedType.BStr)] string root);
    }
}
