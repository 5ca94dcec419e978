/*
 * Header that begins each WM_NOTIFY payload; code carries the notification value.
 */
using System;

namespace BelneLor.Common.Interop.User
{
    public struct NMHDR
    {
        public IntPtr hWndFrom;
        public UIntPtr idFrom;
        public uint code;
    }
}
