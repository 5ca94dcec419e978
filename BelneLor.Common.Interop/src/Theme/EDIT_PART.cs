/*
 * Theme part IDs for edit controls, counted from 1.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum EDIT_PART : int
	{
		EP_EDITTEXT		= 1,
		EP_CARET		= 2
	}
}
