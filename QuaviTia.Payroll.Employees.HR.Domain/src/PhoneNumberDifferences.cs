/*
 * Holds the old and new personal and mobile telephone values, keyed by a fresh Guid for each
 * comparison.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	
	public class PhoneNumberDifferences : DifferencesBase
	{
		public Property<string> MainPhoneNumber { get; set; }
		
		public Property<string> MobilePhoneNumber { get; set; }
		
		public PhoneNumberDifferences(Guid entityId) : base(entityId)
		{
		}
	}
}
