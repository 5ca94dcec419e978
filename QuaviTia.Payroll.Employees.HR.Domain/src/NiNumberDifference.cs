/*
 * Wraps one old-versus-new NI number, keyed by the person's entity Id.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class NiNumberDifference : DifferencesBase
	{
		public Property<string> NiNumber { get; set; }
		
		public NiNumberDifference(Guid entityId) : base(entityId)
		{
		}
	}
}
