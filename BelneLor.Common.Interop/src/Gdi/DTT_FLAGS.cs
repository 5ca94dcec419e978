using System;

namespace BelneLor.Common.Interop.Gdi
{
	/// <summary>
	/// Specifies flags that determine how the text should be drawn.
	/// </summary>
	[Flags]
	public enum DTT_FLAGS : uint
	{
		/// <summary>
		/// Draws the text in a grayed state.
		/// </summary>
		DTT_GRAYED				= 0x00000001
	}
}
