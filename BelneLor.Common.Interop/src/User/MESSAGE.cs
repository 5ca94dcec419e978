/*
 * Names window message numbers that a window procedure can match against. It includes range bounds
 * that test whether a message falls in the keyboard, mouse or non-client mouse block, and
 * reflected-message codes built from a base offset.
 */
namespace BelneLor.Common.Interop.User
{
    public enum MESSAGE
    {
        WM_CREATE = 0x0001,
        WM_ACTIVATE = 0x0006,
        WM_SETFOCUS = 0x0007,
        WM_KILLFOCUS = 0x0008,
        WM_CLOSE = 0x0010,
        WM_ENABLE = 0x000A,
        WM_PAINT = 0x000F,
        WM_ERASEBKGND = 0x0014,
        WM_ACTIVATEAPP = 0x001C,
        WM_SETCURSOR = 0x0020,
        WM_MOUSEACTIVATE = 0x0021,
        WM_SETFONT = 0x0030,
        WM_GETFONT = 0x0031,
        WM_NOTIFY = 0x004E,
        WM_CONTEXTMENU = 0x007B,
        WM_NCCALCSIZE = 0x0083,
        WM_NCHITTEST = 0x0084,
        WM_NCPAINT = 0x0085,
        WM_NCACTIVATE = 0x0086,
        /// <summary>
        /// Range markers share values with real messages; for example 0x00A0 is both
        /// WM_NCMOUSEFIRST and WM_NCMOUSEMOVE, so Enum.ToString on such a value may return either
        /// name.
        /// </summary>
        WM_NCMOUSEFIRST = 0x00A0,
        WM_NCMOUSEMOVE = 0x00A0,
        WM_NCLBUTTONDOWN = 0x00A1,
        WM_NCLBUTTONUP = 0x00A2,
        WM_NCRBUTTONDOWN = 0x00A4,
        WM_NCRBUTTONUP = 0x00A5,
        WM_NCMBUTTONDOWN = 0x00A7,
        WM_NCMBUTTONUP = 0x00A8,
        WM_NCMOUSELAST = 0x00A9,
        WM_KEYFIRST = 0x0100,
        WM_KEYDOWN = 0x0100,
        WM_KEYUP = 0x0101,
        WM_CHAR = 0x0102,
        WM_KEYLAST = 0x0108,
        WM_COMMAND = 0x0111,
        WM_SYSCOMMAND = 0x0112,
        WM_MOUSEFIRST = 0x0200,
        WM_MOUSEMOVE = 0x0200,
        WM_LBUTTONDOWN = 0x0201,
        WM_LBUTTONUP = 0x0202,
        WM_LBUTTONDBLCLK = 0x0203,
        WM_RBUTTONDOWN = 0x0204,
        WM_RBUTTONUP = 0x0205,
        WM_RBUTTONDBLCLK = 0x0206,
        WM_MBUTTONDOWN = 0x0207,
        WM_MBUTTONUP = 0x0208,
        WM_MBUTTONDBLCLK = 0x0209,
        WM_MOUSELAST = 0x020A,
        WM_CAPTURECHANGED = 0x0215,
        WM_MOUSEHOVER = 0x02A1,
        WM_PRINT = 0x0317,
        WM_THEMECHANGED = 0x031A,
        WM_USER = 0x0400,
        /// <summary>
        /// Each reflected code adds this base to the original message number: OCM_NOTIFY is 0x2000
        /// + 0x004E = 0x204E, and OCM_COMMAND is 0x2000 + 0x0111 = 0x2111.
        /// </summary>
        OCM_BASE = 0x2000,
        OCM_NOTIFY = (OCM_BASE + WM_NOTIFY),
        OCM_COMMAND = (OCM_BASE + WM_COMMAND),
        WM_CUT = 0x0300,
        WM_COPY = 0x0301,
        WM_PASTE = 0x0302
    }
}
