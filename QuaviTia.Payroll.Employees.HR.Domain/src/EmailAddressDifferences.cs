/*
 * Holds the old and new online service and personal email values. PersonalEmailAddress stays null
 * when neither side has a personal email.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class EmailAddressDifferences : DifferencesBase
	{
		public Property<string> OnlineServiceEmailAddress { get; set; }
		
		public Property<string> PersonalEmailAddress { get; set; }
		
		public EmailAddressDifferences(Guid entityId) : base(entityId)
		{
		}
	}
}
