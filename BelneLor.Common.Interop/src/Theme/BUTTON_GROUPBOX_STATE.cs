/*
 * Visual-style state IDs for a group box, counted from 1.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum BUTTON_GROUPBOX_STATE : int
	{
		GBS_NORMAL     		= 1,
		GBS_DISABLED		= 2
	}
}
