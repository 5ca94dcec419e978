/*
 * Declares the dual COM interface of a field collection, used to add a CField, find one by a BSTR
 * identifier, and call CleanUp, each reachable by vtable or dispatch ID.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IFields

	[ComVisible(true), ComImport(), 
	Guid("D8D91DE5-2D85-4E0C-8A38-4F7A83967543"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IFields
	{
		[DispId(3)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] CField Field);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CField Find([In, MarshalAs(UnmanagedType.BStr)]string ID);
		[DispId(5)]
		void CleanUp();
	}

	#endregion
}
