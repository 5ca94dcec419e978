/*
 * Declares the dual COM interface of an import engine that is handed a data source, a data sink
 * and an MSXML source schema, then runs Import on a source string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MSXML2;

namespace GalvoMex
{
	#region Interface: IImportEngine

	[ComVisible(true), ComImport(), 
	Guid("87A94D50-86FD-4936-8792-136EA8F1879C"),
	TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IImportEngine
	{
		/// <summary>
		/// These write-only properties are exposed as SpecialName methods; DataSource is typed to
		/// the concrete CCSVDataSource, not IDataSource.
		/// </summary>
		[SpecialName]
		[DispId(1)]
		void let_DataSource([In, MarshalAs(UnmanagedType.Interface)] CCSVDataSource pVal);
		[SpecialName]
		[DispId(2)]
		void let_DataSink([In, MarshalAs(UnmanagedType.Interface)] IDataSink pVal);
		[SpecialName]
		[DispId(3)]
		void let_SourceSchema([In, MarshalAs(UnmanagedType.Interface)] IXMLDOMDocument2 pVal);
		/// <summary>
		/// pErrors is an out parameter, so the callee creates the errors collection.
		/// </summary>
		[DispId(4)]
		void Import([In, MarshalAs(UnmanagedType.BStr)]string Source, [MarshalAs(UnmanagedType.Interface)] out CErrors pErrors);
	}

	#endregion
}
