/*
 * Signature for handlers notified after a rename, receiving the old and new names.
 */
namespace BelneLor.Common.Collections {
    public delegate void NameChangedEventHandler(object sender, NameChangedEventArgs e);
}
