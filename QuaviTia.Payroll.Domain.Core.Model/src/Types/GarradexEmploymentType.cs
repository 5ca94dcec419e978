using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// Flag to indicated the assignment hours type, relative to the full time amount specified by the GARRADEX scheme.
	/// These flags will vary depending on the years the assignments were active.
	/// </summary>
	[DefaultValue(GarradexEmploymentType.None)]
	public enum GarradexEmploymentType
	{
		/// <summary>
		/// Not Applicable
		/// </summary>
		[Description("None")] None = 0,

		/// <summary>
		/// Regular (i.e. Full Time) Employee
		/// </summary>
		[Description("Full Time")] FullTime = 1,

		/// <summary>
		/// Part Time Employee
		/// </summary>
		[Description("Part Time")] PartTime = 2
	}
}
