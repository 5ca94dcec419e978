/*
 * Flag bits that a header hit test reports for a point. The bits from 0x0100 up describe points
 * outside the control and can combine, for example above and to the left.
 */
using System;

namespace BelneLor.Common.Interop.ComCtl.Header
{
	[Flags]
	public enum HITTEST : int
	{
		HHT_NOWHERE			= 0x0001,
		HHT_ONHEADER		= 0x0002,
		HHT_ONDIVIDER		= 0x0004,
		HHT_ONDIVOPEN		= 0x0008,
		HHT_ONFILTER		= 0x0010,
		HHT_ONFILTERBUTTON	= 0x0020,
		HHT_ABOVE			= 0x0100,
		HHT_BELOW			= 0x0200,
		HHT_TORIGHT			= 0x0400,
		HHT_TOLEFT			= 0x0800
	}
}
