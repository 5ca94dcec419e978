using System;

namespace BelneLor.Common.Interop.User
{
	/// <summary>
	/// DT_TOP and DT_LEFT are zero, so HasFlag always reports them. DTT_GRAYED shares value 1 with
	/// DT_CENTER, so a stored value cannot tell the two apart.
	/// </summary>
	[Flags]
	public enum FORMATFLAGS : uint
	{
		// draw without clipping using DrawText or DrawTextEx
		// Justification
		DT_TOP						= 0x00000000,
		DT_LEFT						= 0x00000000,
		DT_CENTER					= 0x00000001,
		DT_RIGHT					= 0x00000002,
		DT_VCENTER					= 0x00000004,
		DT_BOTTOM					= 0x00000008,
		// Format
		DT_WORDBREAK				= 0x00000010,
		DT_SINGLELINE				= 0x00000020,
		DT_EXPANDTABS				= 0x00000040,
		DT_TABSTOP					= 0x00000080,
		DT_NOCLIP					= 0x00000100,
		DT_EXTERNALLEADING			= 0x00000200,
		DT_CALCRECT					= 0x00000400,
		DT_NOPREFIX					= 0x00000800,
		DT_INTERNAL					= 0x00001000,
		// Draw
		DTT_GRAYED					= 0x00000001 // Draws text in a grayed state
	}
}
