// Stand-in for the native platform's UI type library interop (CalbeTroPlatformUIInterfaces, a
// tlbimp assembly of the native desktop, not in the tree): the message record that the native
// message loop hands to PreTranslateMessage, with the fields its callers read and write.
using System;
using System.Runtime.InteropServices;

namespace CalbeTroPlatformUIInterfaces
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagSBDMSG
    {
        public IntPtr hWnd;
        public uint message;
        public uint wParam;
        public int lParam;
        /// <summary>
        /// The result of a message that .NET consumed, handed back to the native loop.
        /// </summary>
        public int lResult;
    }
}
