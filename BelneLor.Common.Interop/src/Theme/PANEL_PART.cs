/*
 * Theme part IDs for a panel's header, body and border.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum PANEL_PART : int
	{
		PP_HEADER	= 1,
		PP_BODY		= 2,
		PP_BORDER	= 3,
	}
}
