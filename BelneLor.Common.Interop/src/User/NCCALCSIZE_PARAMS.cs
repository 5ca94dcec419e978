/*
 * Native WM_NCCALCSIZE structure; field order must stay as declared.
 */
using System;

namespace BelneLor.Common.Interop.User
{
    public struct NCCALCSIZE_PARAMS
    {
        public RECT rgrc0;
        public RECT rgrc1;
        public RECT rgrc2;
        public IntPtr lppos;
    }
}
