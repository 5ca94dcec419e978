using System;
using System.Drawing;

namespace BelneLor.Common.Interop.User
{
    /// <summary>
    /// Helpers for reading window-message parameters.
    /// </summary>
    public sealed class User
    {
        /// <summary>
        /// WM_NCHITTEST result: the point lies in a window covered by another of the same thread.
        /// </summary>
        public const int HTTRANSPARENT = -1;

        private User()
        {
        }

        /// <summary>
        /// The screen point packed into a mouse message's lParam: x in the low word, y in the high
        /// word, both signed.
        /// </summary>
        public static Point PointFromLPARAM(IntPtr lParam)
        {
            int value = unchecked((int) lParam.ToInt64());
            return new Point((short) (value & 0xFFFF), (short) ((value >> 16) & 0xFFFF));
        }
    }
}
