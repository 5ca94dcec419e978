/*
 * Visual-style part IDs for buttons and state IDs for push buttons, both one-based, passed as part
 * and state to theme drawing calls.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum BUTTON_PART : int
	{
		BP_PUSHBUTTON		= 1,
		BP_RADIOBUTTON		= 2,
		BP_CHECKBOX			= 3,
		BP_GROUPBOX			= 4,
		BP_USERBUTTON		= 5
	}

	public enum BUTTON_PUSHBUTTON_STATE : int
	{
		PBS_NORMAL			= 1,
		PBS_HOT				= 2,
		PBS_PRESSED			= 3,
		PBS_DISABLED		= 4,
		PBS_DEFAULTED		= 5
	}
}
