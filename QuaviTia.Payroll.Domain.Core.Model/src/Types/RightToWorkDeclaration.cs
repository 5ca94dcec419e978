using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// Determines whether the record is complete
	/// </summary>
	[DefaultValue(RightToWorkDeclaration.NotSet)]
	public enum RightToWorkDeclaration
	{
		/// <summary>
		/// Declaration couldn't be read and is shown as "Not Set" in the Declaration options
		/// RightToWorkDeclaration
		/// </summary>
		[Description("Not Set")]
		NotSet = -1,

		/// <summary>
		/// Records that the right to work check was not performed by the employer
		/// RightToWorkDeclaration
		/// </summary>
		[Description("Not Conducted")]
		NotConducted = 0,

		/// <summary>
		/// Records that the employer conducted the right to work checks
		/// </summary>
		[Description("Conducted")]
		Conducted = 1,

		/// <summary>
		/// Records that the right to work check was performed by the employer recorded in
		/// a third party Right to Work Platform
		/// </summary>
		[Description("Recorded Elsewhere")]
		RecordedElsewhere = 2
	}
}
