/*
 * Declares the dual COM interface for a connector collection, with indexed access and Add.
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("2773A78B-9B09-4D7B-8A03-DBCCD2C754DB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IConnectors
	{
		/// <summary>
		/// get_Item, let_Item and set_Item share DispId 1 as the accessors of one indexed Item
		/// property.
		/// </summary>
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IConnector get_Item([In] int Index);

		[DispId(1)]
		void let_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

		[DispId(1)]
		void set_Item([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] IConnector pVal);

		/// <summary>
		/// Add uses DispId 3, which is separate from the Item accessors.
		/// </summary>
		[DispId(3)]
		void Add([In][MarshalAs(UnmanagedType.Interface)] IConnector Connector);
	}
}
