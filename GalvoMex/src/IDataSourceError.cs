/*
 * Declares a dual COM interface with one method that takes an IError and returns an IError,
 * reachable through the vtable or dispatch ID 1.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IDataSourceError

	[ComVisible(true), ComImport(), 
	Guid("4AF535A6-54BF-4CEF-A019-D6DF67683C1C"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDataSourceError
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IError SpecialiseError([In, MarshalAs(UnmanagedType.Interface)] IError error);
	}

	#endregion
}
