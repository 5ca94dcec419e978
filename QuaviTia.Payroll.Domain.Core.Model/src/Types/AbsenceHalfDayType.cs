using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// Which part of the first or last day an absence covers.
	/// </summary>
	[DefaultValue(AbsenceHalfDayType.FullDay)]
	public enum AbsenceHalfDayType : short
	{
		FullDay = 0,
		AM = 1,
		PM = 2
	}
}
