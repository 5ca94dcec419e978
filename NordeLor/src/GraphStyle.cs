/*
 * Chooses the chart style: bar, pie, line or stacked bar.
 */
using System.Runtime.InteropServices;

namespace NordeLor
{
	[Guid("34E9C291-E059-4BE4-9E4A-460F0710367B")]
	public enum GraphStyle
	{
		_sbd_gs_Bar = 0,
		_sbd_gs_Pie = 1,
		_sbd_gs_Line = 2,
		_sbd_gs_StackingBar = 3
	}
}
