/*
 * Holds the line-by-line comparison of a person's first address, plus a New, Deleted, Modified or
 * Unmodified State that PersonDifferenceGenerator sets; the constructor leaves State unassigned.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class AddressDifferences : DifferencesBase
	{
		public PropertyState State { get; set; }
		public Property<string> Line1 { get; set; }
		public Property<string> Line2 { get; set; }
		public Property<string> Line3 { get; set; }
		public Property<string> Line4 { get; set; }
		public Property<string> Line5 { get; set; }
		public Property<string> CountryCode { get; set; }
		public Property<string> Postcode { get; set; }
		
		public AddressDifferences(Guid entityId) : base(entityId)
		{
		}
	}
}
