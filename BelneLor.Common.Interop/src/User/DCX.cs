/*
 * Options for getting a device context: DCX_WINDOW covers the whole window, and the clip and
 * region bits choose which areas are excluded or intersected.
 */
using System;

namespace BelneLor.Common.Interop.User
{
	[Flags]
	public enum DCX : uint
	{
		DCX_WINDOW				= 0x00000001,
		DCX_CACHE				= 0x00000002,
		DCX_NORESETATTRS		= 0x00000004,
		DCX_CLIPCHILDREN		= 0x00000008,
		DCX_CLIPSIBLINGS		= 0x00000010,
		DCX_PARENTCLIP			= 0x00000020,
		DCX_EXCLUDERGN			= 0x00000040,
		DCX_INTERSECTRGN		= 0x00000080,
		DCX_LOCKWINDOWUPDATE	= 0x00000400,
		DCX_VALIDATE			= 0x00200000,
		DCX_UNDOCUMENTED		= 0x00010000
	}
}
