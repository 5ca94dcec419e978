/*
 * Header window style bits. HDS_HORZ is zero, so it is the default and cannot be tested with a
 * bitwise and.
 */
using System;

namespace BelneLor.Common.Interop.ComCtl.Header
{
	[Flags]
	public enum STYLE : int
	{
		HDS_HORZ		= 0x0000,
		HDS_BUTTONS		= 0x0002,
		HDS_HOTTRACK	= 0x0004,
		HDS_HIDDEN		= 0x0008,
		HDS_DRAGDROP	= 0x0040,
        HDS_FULLDRAG	= 0x0080,
		HDS_FILTERBAR	= 0x0100,
		HDS_FLAT		= 0x0200
	}
}
