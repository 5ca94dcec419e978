/*
 * Signature for handlers that may cancel a rename through NameCancelEventArgs.
 */
namespace BelneLor.Common.Collections {
    public delegate void NameCancelEventHandler(object sender, NameCancelEventArgs e);
}
