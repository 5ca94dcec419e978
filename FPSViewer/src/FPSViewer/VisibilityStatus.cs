/*
 * Lists three visibility states, keeping always visible separate from visible.
 */
namespace FPSViewer
{
    public enum VisibilityStatus
    {
        NotVisible,
        Visible,
        AlwaysVisible
    }
}
