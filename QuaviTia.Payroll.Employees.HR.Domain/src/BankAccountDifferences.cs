/*
 * Holds the comparison of a person's first bank account. State starts as Unmodified, and
 * PersonDifferenceGenerator overwrites it once the three fields are filled.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class BankAccountDifferences : DifferencesBase
	{
		public PropertyState State { get; set; }
		public Property<string> AccountName { get; set; }
		public Property<string> AccountNumber { get; set; }
		public Property<string> SortCode { get; set; }
		
		public BankAccountDifferences(Guid entityId) : base(entityId)
		{
			State = PropertyState.Unmodified;
		}
	}
}
