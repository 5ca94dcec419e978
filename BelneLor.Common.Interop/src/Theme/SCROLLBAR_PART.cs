/*
 * Scroll-bar theme state IDs and size-box alignment states, both counted from 1.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum SCROLLBAR_SCROLLBAR_STATES : int
	{
		SCRBS_NORMAL		= 1,
		SCRBS_HOT			= 2,
		SCRBS_PRESSED		= 3,
		SCRBS_DISABLED		= 4
	}

	public enum SCROLLBAR_SIZEBOX_STATES : int
	{
		SZB_RIGHTALIGN		= 1,
		SZB_LEFTALIGN		= 2
	}
}
