/*
 * Scroll bar control style bits; alignment names share bits whose meaning depends on SBS_VERT or
 * SBS_SIZEBOX.
 */
using System;

namespace BelneLor.Common.Interop.User
{
    [Flags]
    public enum SCROLLBARSTYLE : uint
    {
        /// <summary>
        /// Because SBS_HORZ is zero, horizontal means SBS_VERT is clear, and HasFlag(SBS_HORZ) is
        /// always true.
        /// </summary>
        SBS_HORZ = 0x0000,
        SBS_VERT = 0x0001,
        SBS_TOPALIGN = 0x0002,
        SBS_LEFTALIGN = 0x0002,
        SBS_BOTTOMALIGN = 0x0004,
        SBS_RIGHTALIGN = 0x0004,
        SBS_SIZEBOXTOPLEFTALIGN = 0x0002,
        SBS_SIZEBOXBOTTOMRIGHTALIGN = 0x0004,
        SBS_SIZEBOX = 0x0008,
        SBS_SIZEGRIP = 0x0010,
    }
}
