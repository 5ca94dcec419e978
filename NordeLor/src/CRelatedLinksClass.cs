/*
 * Declares the managed wrapper for a COM related-links object. It passes name, window handle,
 * application, options and background colour to and from the COM object, and raises its events
 * through the _IRelatedLinksEvents source interface.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
	/// <summary>
	/// ComSourceInterfaces links the COM event interface to _IRelatedLinksEvents_Event so that .NET
	/// handlers can subscribe to its events. DefaultMember makes Name the default member.
	/// </summary>
	[Guid("D494E57A-12D9-4859-A33A-640E528CCF32")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Name")]
	[ComSourceInterfaces("NordeLor._IRelatedLinksEvents\0\0")]
	[ComImport]
	public class CRelatedLinksClass : CRelatedLinks, IRelatedLinks2, IRelatedLinks, _IRelatedLinksEvents_Event
	{
		/// <summary>
		/// let_Application is the public form of the by-value property put for Application, called
		/// through DispId 101.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(101)]
		public virtual extern void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

		extern string IRelatedLinks.Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The window handle is carried as IntPtr under the wireHWND alias, and the property is
		/// read-only.
		/// </summary>
		[ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
		extern IntPtr IRelatedLinks.hWnd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
			get;
		}

		extern CalbeTroPlatformInterfaces.ISBDApplication IRelatedLinks.Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		extern void IRelatedLinks.let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

		extern CalbeTroPlatformUIInterfaces.ISBDOptions IRelatedLinks.Options
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		/// <summary>
		/// The background colour is a raw uint and is not converted to a .NET color type.
		/// </summary>
		extern uint IRelatedLinks.BackGndColor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
