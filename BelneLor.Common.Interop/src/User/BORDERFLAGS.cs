/*
 * Edge-drawing flags. The four side bits combine into corners and into BF_RECT (0x1 | 0x2 | 0x4 |
 * 0x8 = 0xF). BF_DIAGONAL combined with two sides names the corner where the diagonal ends.
 */
using System;

namespace BelneLor.Common.Interop.User
{
	[Flags]
	public enum BORDERFLAGS : int
	{
		BF_LEFT					= 0x0001,
		BF_TOP					= 0x0002,
		BF_RIGHT				= 0x0004,
		BF_BOTTOM				= 0x0008,
		BF_TOPLEFT				= (BF_TOP | BF_LEFT),
		BF_TOPRIGHT				= (BF_TOP | BF_RIGHT),
		BF_BOTTOMLEFT			= (BF_BOTTOM | BF_LEFT),
		BF_BOTTOMRIGHT			= (BF_BOTTOM | BF_RIGHT),
		BF_RECT					= (BF_LEFT | BF_TOP | BF_RIGHT | BF_BOTTOM),
		BF_DIAGONAL				= 0x0010,
		BF_DIAGONAL_ENDTOPRIGHT = (BF_DIAGONAL | BF_TOP | BF_RIGHT),
		BF_DIAGONAL_ENDTOPLEFT	= (BF_DIAGONAL | BF_TOP | BF_LEFT),
		BF_DIAGONAL_ENDBOTTOMLEFT = (BF_DIAGONAL | BF_BOTTOM | BF_LEFT),
		BF_DIAGONAL_ENDBOTTOMRIGHT = (BF_DIAGONAL | BF_BOTTOM | BF_RIGHT),
		/// <summary>
		/// Style bits from 0x0800 up are separate from the side bits and can be added to any of
		/// them.
		/// </summary>
		BF_MIDDLE				= 0x0800,
		BF_SOFT					= 0x1000,
		BF_ADJUST				= 0x2000,
		BF_FLAT					= 0x4000,
		BF_MONO					= 0x8000
	}
}
