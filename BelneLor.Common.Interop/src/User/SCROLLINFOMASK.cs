/*
 * Bits that select which SCROLLINFO fields a scroll call reads or writes.
 */
using System;

namespace BelneLor.Common.Interop.User
{
    [Flags]
    public enum SCROLLINFOMASK : uint
    {
        SIF_RANGE = 0x0001,
        SIF_PAGE = 0x0002,
        SIF_POS = 0x0004,
        SIF_DISABLENOSCROLL = 0x0008,
        SIF_TRACKPOS = 0x0010,
        /// <summary>
        /// Evaluates to 0x1 | 0x2 | 0x4 | 0x10 = 0x17, which leaves out SIF_DISABLENOSCROLL (0x8).
        /// </summary>
        SIF_ALL = (SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS)
    }
}
