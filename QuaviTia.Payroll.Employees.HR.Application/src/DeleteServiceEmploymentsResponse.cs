/*
 * Result of deleting service employments, split into deleted and failed lists; the constructor
 * creates both empty so a handler can add to them without null checks.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;

	public class DeleteServiceEmploymentsResponse : BaseResponse
    {
		public DeleteServiceEmploymentsResponse()
		{
			DeletedEmployments = new List<string>();
			FailedToDeleteEmployments = new List<string>();
		}

		public ICollection<string> DeletedEmployments { get; set; }

		public ICollection<string> FailedToDeleteEmployments { get; set; }
	}
}
