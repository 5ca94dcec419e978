/*
 * Selects HDITEM fields; HDI_HEIGHT shares HDI_WIDTH's bit because cxy holds either width or
 * height.
 */
using System;

namespace BelneLor.Common.Interop.ComCtl.Header
{
	[Flags]
	public enum MASK : int
	{
		HDI_WIDTH		= 0x0001,
		HDI_HEIGHT		= HDI_WIDTH,
		HDI_TEXT		= 0x0002,
		HDI_FORMAT		= 0x0004,
		HDI_LPARAM		= 0x0008,
		HDI_BITMAP		= 0x0010,
		HDI_IMAGE		= 0x0020,
		HDI_ORDER		= 0x0080
	}
}
