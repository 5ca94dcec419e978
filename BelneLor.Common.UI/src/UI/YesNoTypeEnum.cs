using System.ComponentModel;
using System.Windows.Forms;

namespace BelneLor.Common.UI
{
	/// <summary>
	/// Yes/No selection values
	/// </summary>
	public enum YesNoTypeEnum
	{
		/// <summary>
		/// The Description text is the display string; the numeric values 0 and 1 are what gets
		/// stored.
		/// </summary>
		[Description("No")]
		EnumNo = 0,
		[Description("Yes")]
		EnumYes = 1,
	};
}
