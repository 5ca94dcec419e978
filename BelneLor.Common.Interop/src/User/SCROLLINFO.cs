/*
 * Marshaled scroll bar state; fMask selects which of the fields after it are used.
 */
namespace BelneLor.Common.Interop.User
{
    public struct SCROLLINFO
    {
        public uint cbSize;
        /// <summary>
        /// Marshals the enum as a 4-byte unsigned value to match the native field.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
        public SCROLLINFOMASK fMask;
        public int nMin;
        public int nMax;
        public uint nPage;
        public int nPos;
        public int nTrackPos;
    }
}
