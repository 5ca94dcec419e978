/*
 * Declares the COM task-memory allocator interface by its fixed GUID so a native allocator pointer
 * can be called as this interface.
 */
using System;
using System.Runtime.InteropServices;

namespace BelneLor.Common.Interop.COM
{
	[Guid("00000002-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IMalloc
	{
		/// <summary>
		/// PreserveSig passes native results through unchanged, so a failed Alloc returns a zero
		/// pointer instead of throwing.
		/// </summary>
		[PreserveSig]
		IntPtr Alloc(uint cb);
		[PreserveSig]
		IntPtr Realloc(IntPtr pv, uint cb);
		[PreserveSig]
		void Free(IntPtr pv);
		[PreserveSig]
		uint GetSize(IntPtr pv);
		[PreserveSig]
		int DidAlloc(IntPtr pv);
		[PreserveSig]
		void HeapMinimize();
	}
}
