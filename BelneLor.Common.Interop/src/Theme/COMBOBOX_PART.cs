/*
 * One-based theme part and state IDs for the combo box drop-down button.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum COMBOBOX_PART : int
	{
		CP_DROPDOWNBUTTON	= 1,
	}


	public enum COMBOBOX_DROPDOWN_BUTTON_STATE : int
	{
		CBXS_NORMAL			= 1,
		CBXS_HOT			= 2,
		CBXS_PRESSED		= 3,
		CBXS_DISABLED		= 4
	}
}
