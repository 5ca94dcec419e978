/*
 * Window data index used to read or replace a window's message procedure.
 */
namespace BelneLor.Common.Interop.User
{
    public enum WINDOWLONG
    {
        GWL_WNDPROC = -4
    }
}
