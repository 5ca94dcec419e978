using System;
using System.Runtime.InteropServices;

namespace GalvoMex
{
	#region Delegates for the Event Declarations that the class implements

	// ProgressEventHandler
	[ComVisible(false)]
	public delegate void IDataSourceEvents_ProgressEventHandler([In]double Progress);

	// ProgressEventHandler
	[ComVisible(false)]
	public delegate void _IImportEngineEvents_ProgressEventEventHandler([In]double Progress);

	#endregion

}
