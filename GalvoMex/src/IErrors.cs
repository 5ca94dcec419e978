/*
 * Declares the dual COM interface for an error collection, which accepts either separate error
 * details or a ready-made IError object.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IErrors

	[ComVisible(true), ComImport(), 
	Guid("E86BD8E6-8C55-4F4B-9358-F9F5CA10E881"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IErrors
	{
		/// <summary>
		/// Source is marshalled as a plain IDispatch pointer, so any automation object can be
		/// passed.
		/// </summary>
		[DispId(3)]
		void Add([In, MarshalAs(UnmanagedType.IDispatch)]object Source, 
			[In, MarshalAs(UnmanagedType.BStr)]string Description, [In]int ErrorCode, [In]int HelpContext);
		[DispId(4)]
		void AddError([In, MarshalAs(UnmanagedType.Interface)] IError error);
	}

	#endregion
}
