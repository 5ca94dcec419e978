/*
 * Top-level result of comparing two versions of a person: scalar fields are Property values, and
 * each related record has its own DifferencesBase section. Any section may be null when there was
 * nothing to compare, and DifferencesBase skips null properties, so HasChanges and GetChanges
 * treat such a section as unchanged.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class PersonDifferences : DifferencesBase
	{
		public Property<string> Title { get; set; }
		public Property<string> Forename { get; set; }
		public Property<string> Surname { get; set; }
		public Property<DateTime?> DateOfBirth { get; set; }
		public Property<MaritalStatus?> MaritalStatus { get; set; }
		public Property<Gender?> Gender { get; set; }
		public Property<DateTime?> WorkStartDate { get; set; }
		public Property<DateTime?> WorkEndDate { get; set; }
		public NiNumberDifference NiNumberDifference { get; set; }
		public AddressDifferences AddressDifferences { get; set; }
		public EmailAddressDifferences EmailAddressDifferences { get; set; }
		public BankAccountDifferences BankAccountDifferences { get; set; }
		public PhoneNumberDifferences PhoneNumberDifferences { get; set; }
		
		public PersonDifferences(Guid entityId) : base(entityId)
		{
		}
	}
}
