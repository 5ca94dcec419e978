/*
 * Declares an IDispatch-only event interface: sinks receive Progress as a double through Invoke
 * with dispatch ID 1, not through a vtable.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: IDataSourceEvents

	[ComVisible(true), ComImport(), 
	Guid("6AEC041C-8119-4329-9281-79F1270B0189"),
	TypeLibType(TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IDataSourceEvents
	{
		[DispId(1)]
		void Progress([In]double Progress);
	}

	#endregion
}
