/*
 * Holds employment allowance settings: a state aid flag and a nullable integer for sectors.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
	public partial class SgtblEmploymentAllowanceSettings
	{
		public int Id { get; set; }
		public bool StateAidApplicable { get; set; }
		public int? StateAidSectors { get; set; }
	}
}
