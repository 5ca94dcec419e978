/*
 * Declares an IDispatch-only event interface whose single callback, ProgressEvent, passes a double
 * through dispatch ID 1, so sinks are reached only by Invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Interface: _IImportEngineEvents

	[ComVisible(true), ComImport(), 
	Guid("B4F635AE-2EAF-4CD4-BCA5-73C38A7D0730"),
	TypeLibType(TypeLibTypeFlags.FDispatchable),
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IImportEngineEvents
	{
		[DispId(1)]
		void ProgressEvent([In]double Progress);
	}

	#endregion
}
