/*
 * Declares the dual COM interface through which a data source is configured by named parameters,
 * loaded from a file name, and read into a CRecords result while filling a caller-supplied
 * CErrors.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IDataSource

	[ComVisible(true), ComImport(), 
	Guid("9CC9C702-F0C0-4F25-AE65-B465C0A224D6"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDataSource
	{
		/// <summary>
		/// Value is marshalled as a VARIANT passed by reference, so it can carry any automation
		/// type.
		/// </summary>
		[DispId(3)]
		void SetParameter([In, MarshalAs(UnmanagedType.BStr)]string Name, [In, MarshalAs(UnmanagedType.Struct)]ref object Value);
		[DispId(4)]
		void Load([In, MarshalAs(UnmanagedType.BStr)]string FileName);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRecords Read([In, MarshalAs(UnmanagedType.Interface)] CErrors Errors);
	}

	#endregion
}
