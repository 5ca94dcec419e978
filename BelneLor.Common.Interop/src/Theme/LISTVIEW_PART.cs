/*
 * Theme part IDs for list views and state IDs for a list item, all counted from 1;
 * LIS_SELECTEDNOFOCUS is a selected item whose control lacks focus.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum LISTVIEW_PART : int
	{
		LVP_LISTITEM				= 1,
		LVP_LISTGROUP				= 2,
		LVP_LISTDETAIL				= 3,
		LVP_LISTSORTEDDETAIL		= 4,
		LVP_EMPTYTEXT				= 5,
	}


	public enum LISTVIEW_LISTITEM_STATE : int
	{
		LIS_NORMAL					= 1,
		LIS_HOT						= 2,
		LIS_SELECTED				= 3,
		LIS_DISABLED				= 4,
		LIS_SELECTEDNOFOCUS			= 5,
	}
}
