/*
 * Declares the dual COM interface for recording an error against a specific CField, along with a
 * description, an error code and a help context.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IFieldErrors

	[ComVisible(true), ComImport(), 
	Guid("AC04C234-E3BB-4EE8-BEB0-1B29BC988823"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFieldErrors
	{
		[DispId(3)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] CField Source, 
			[In, MarshalAs(UnmanagedType.BStr)]string Description, [In]int ErrorCode, [In]int HelpContext);
	}

	#endregion
}
