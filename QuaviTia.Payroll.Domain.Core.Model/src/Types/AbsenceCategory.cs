using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// The group an absence falls in; Absence.AbsenceType sets it.
	/// </summary>
	[DefaultValue(AbsenceCategory.Ssp)]
	public enum AbsenceCategory : short
	{
		Ssp = 0,
		Holiday = 1,
		Other = 2
	}
}
