/*
 * Return values for WM_MOUSEACTIVATE that choose whether to activate and whether to discard the
 * click.
 */
namespace BelneLor.Common.Interop.User
{
    public enum MOUSEACTIVATE
    {
        MA_ACTIVATE = 1,
        MA_ACTIVATEANDEAT = 2,
        MA_NOACTIVATE = 3,
        MA_NOACTIVATEANDEAT = 4
    }
}
