/*
 * Theme colour property IDs, passed to a theme colour lookup.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum THEMECOLORS : uint
	{
		SCROLLBAR				= 1601,
		BACKGROUND				= 1602,
		BTNFACE					= 1616
	}
}
