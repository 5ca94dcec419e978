/*
 * Bits that choose where visual styles apply: the non-client area, controls, or web content.
 */
using System;

namespace BelneLor.Common.Interop.Theme
{
	[Flags]
	public enum STAP : uint
	{
		STAP_ALLOW_NONCLIENT		= 0x00000001,
		STAP_ALLOW_CONTROLS			= 0x00000002,
		STAP_ALLOW_WEBCONTENT		= 0x00000004
	}
}
