/*
 * Embedded COM interface for the Outlook application object. It exposes only CreateItem, which is
 * called through its dispatch id.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    [ComImport]
    [Guid("00063001-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Application
    {
        #region Methods

        /// <summary>
        /// The result comes back as an IDispatch object, so callers cast it to the item interface
        /// that matches the OlItemType they passed, such as _TaskItem for olTaskItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(266)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateItem([In] OlItemType ItemType);
        #endregion
    }
}
