/*
 * Declares the dual COM interface for a record collection, whose only member appends a CRecord
 * through the vtable or dispatch ID 3.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IRecords

	[ComVisible(true), ComImport(), 
	Guid("FFD14876-A406-4667-AC74-2A08E23AAFF1"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRecords
	{
		[DispId(3)]
		void Add([In, MarshalAs(UnmanagedType.Interface)] CRecord Record);
	}

	#endregion
}
